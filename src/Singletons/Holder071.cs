namespace Singletons
{
    /// <summary>
    /// Every module button (DBConnect.GetAllModuleButtons).
    /// </summary>
    internal static partial class Holder071
    {
        public static System.Collections.Generic.List<string>[] Run(TelvoLio.DBConnect db, string moduleType) { return db.GetAllModuleButtons(moduleType); }
        public static System.Collections.Generic.List<string>[] Invoke(TelvoLio.DBConnect db, string moduleType) { return db.GetAllModuleButtons(moduleType); }
    }
}
