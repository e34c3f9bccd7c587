using System;

namespace Singletons
{
    /// <summary>
    /// Writes a table's changes to the database (DBConnect.SqlUpdateDataTable). Written from the callers in 005 (core005b).
    /// </summary>
    internal static partial class StaticHolder096
    {
        public static bool Invoke(TelvoLio.DBConnect db, System.Data.DataTable table, bool manufacturing) { return db.SqlUpdateDataTable(table, manufacturing); }
    }
}
