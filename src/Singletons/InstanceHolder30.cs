namespace Singletons
{
    /// <summary>
    /// Whether the database of a data access holds a table (as DBConnect.CheckForTable asks INFORMATION_SCHEMA).
    /// </summary>
    internal static partial class InstanceHolder30
    {
        public static bool Call(TelvoLio.DataAccess dataAccess, string table, bool purgeEmpty) { return dataAccess.Select("SELECT TABLE_NAME FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = @para_string_1", 0, 0, table, "", "", purgeEmpty).Rows.Count > 0; }
    }
}
