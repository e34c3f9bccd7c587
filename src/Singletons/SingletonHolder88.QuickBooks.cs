// Helper call on the QuickBooks provider (System.Data.CData.QuickBooks), called by QuickBooksGateway.
using System.Data;
using System.Data.CData.QuickBooks;

namespace Singletons
{
    internal static partial class SingletonHolder88
    {
        public static void SetSelectCommand(QuickBooksDataAdapter adapter, QuickBooksCommand command) { adapter.SelectCommand = command; }
    }
}
