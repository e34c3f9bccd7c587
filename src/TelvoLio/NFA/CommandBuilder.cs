using System;
using System.Data;

namespace TelvoLio.NFA
{
    // Helper call: a query's result table (DBConnect.Select).
    internal static class CommandBuilder
    {
        public static DataTable Invoke(DBConnect database, string query, int paraInt1, int paraInt2, string paraString1, string paraString2, string paraString3, bool purgeEmpty) => database.Select(query, paraInt1, paraInt2, paraString1, paraString2, paraString3, purgeEmpty);
    }
}
