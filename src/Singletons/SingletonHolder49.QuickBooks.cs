// Helper call on the QuickBooks provider (System.Data.CData.QuickBooks), called by QuickBooksGateway.
using System.Data;
using System.Data.CData.QuickBooks;

namespace Singletons
{
    internal static partial class SingletonHolder49
    {
        public static DataTable GetSchema(QuickBooksConnection connection, string collection) { return connection.GetSchema(collection); }
    }
}
