namespace Singletons
{
    /// <summary>
    /// Whether the server holds a database of this name.
    /// </summary>
    internal static partial class InstanceHolder0264
    {
        public static bool Invoke(TelvoLio.DBConnect db, string name) { return db.Select("SELECT name FROM sys.databases WHERE name = @para_string_1", 0, 0, name, "", "", false).Rows.Count > 0; }
    }
}
