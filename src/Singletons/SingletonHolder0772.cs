namespace Singletons
{
    /// <summary>
    /// Writes a table's changes back (DBConnect.SqlUpdateDataTable).
    /// </summary>
    internal static partial class SingletonHolder0772
    {
        public static bool Invoke(TelvoLio.DBConnect db, System.Data.DataTable table, bool manufacturing) { return db.SqlUpdateDataTable(table, manufacturing); }
    }
}
