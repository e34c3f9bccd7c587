using System;

namespace Singletons
{
    /// <summary>
    /// Whether the database has a table (DBConnect.CheckForTable). Written from the callers in 005 (core005b).
    /// </summary>
    internal static partial class Verbena
    {
        public static bool Invoke(TelvoLio.DBConnect db, string table) { return db.CheckForTable(table); }
    }
}
