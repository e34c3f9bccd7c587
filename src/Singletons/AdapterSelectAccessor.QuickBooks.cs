// Helper call on the QuickBooks provider (System.Data.CData.QuickBooks), called by QuickBooksGateway.
using System.Data;
using System.Data.CData.QuickBooks;

namespace Singletons
{
    internal static partial class AdapterSelectAccessor
    {
        public static QuickBooksCommand GetSelectCommand(QuickBooksDataAdapter adapter) { return adapter.SelectCommand; }
    }
}
