using System;
using System.Data;

namespace TelvoLio.NFA
{
    // Helper call: writes a table's rows back to the database (DBConnect.SqlUpdateDataTable).
    internal static class SingletonHolder0033
    {
        public static void Invoke(DBConnect database, DataTable table) => database.SqlUpdateDataTable(table);
    }
}
