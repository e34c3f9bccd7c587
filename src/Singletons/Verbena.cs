using System;

namespace Singletons
{
    /// <summary>
    /// Whether the database has a table (DBConnect.CheckForTable).
    /// </summary>
    internal static partial class Verbena
    {
        public static bool Invoke(TelvoLio.DBConnect db, string table) { return db.CheckForTable(table); }
    }
}
