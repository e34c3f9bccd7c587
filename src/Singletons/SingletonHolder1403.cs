namespace Singletons
{
    /// <summary>
    /// The firearm types (DBConnect.GetFirearmTypes).
    /// </summary>
    internal static partial class SingletonHolder1403
    {
        public static System.Data.DataTable Invoke(TelvoLio.DBConnect db) { return db.GetFirearmTypes(); }
        public static System.Data.DataTable Run(TelvoLio.DBConnect db) { return db.GetAcquireTypes(); }
    }
}
