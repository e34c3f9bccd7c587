namespace Singletons
{
    /// <summary>
    /// A user's module buttons (DBConnect.GetModuleButtons).
    /// </summary>
    internal static partial class Ebony
    {
        public static System.Collections.Generic.List<string>[] Run(TelvoLio.DBConnect db, int userId, string moduleType) { return db.GetModuleButtons(userId, moduleType); }
        public static System.Collections.Generic.List<string>[] Invoke(TelvoLio.DBConnect db, int userId, string moduleType) { return db.GetModuleButtons(userId, moduleType); }
    }
}
