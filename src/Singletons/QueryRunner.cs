namespace Singletons
{
    /// <summary>
    /// A module's id by its name (DBConnect.GetModuleID).
    /// </summary>
    internal static partial class QueryRunner
    {
        public static int Invoke(TelvoLio.DBConnect db, string moduleName) { return db.GetModuleID(moduleName); }
    }
}
