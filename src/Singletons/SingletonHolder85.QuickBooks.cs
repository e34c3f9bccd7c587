// Helper call on the QuickBooks provider (System.Data.CData.QuickBooks), called by QuickBooksGateway.
using System.Data;
using System.Data.CData.QuickBooks;

namespace Singletons
{
    internal static partial class SingletonHolder85
    {
        public static int Fill(QuickBooksDataAdapter adapter, DataTable table) { return adapter.Fill(table); }
    }
}
