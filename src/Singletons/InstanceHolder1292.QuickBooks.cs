// Helper call on the QuickBooks provider (System.Data.CData.QuickBooks), called by QuickBooksGateway.
using System.Data.CData.QuickBooks;

namespace Singletons
{
    internal static partial class InstanceHolder1292
    {
        public static void Open(QuickBooksConnection connection) { connection.Open(); }
    }
}
