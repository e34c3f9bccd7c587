// Helper call on the QuickBooks provider (System.Data.CData.QuickBooks), called by QuickBooksGateway.
using System.Data;
using System.Data.CData.QuickBooks;

namespace Singletons
{
    internal static partial class SingletonHolder44
    {
        // A parameter of the given SQL type, as the provider's DbType.
        public static QuickBooksParameter Create(string name, SqlDbType type) { return new QuickBooksParameter(name, new System.Data.SqlClient.SqlParameter(name, type).DbType); }
    }
}
