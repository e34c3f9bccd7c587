using System;

namespace Singletons
{
    /// <summary>
    /// Writes a table's changes to the database (DBConnect.SqlUpdateDataTable).
    /// </summary>
    internal static partial class StaticHolder096
    {
        public static bool Invoke(TelvoLio.DBConnect db, System.Data.DataTable table, bool manufacturing) { return db.SqlUpdateDataTable(table, manufacturing); }
    }
}
