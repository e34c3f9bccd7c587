namespace Singletons
{
    /// <summary>
    /// The firearm types (DBConnect.GetFirearmTypes).
    /// </summary>
    internal static partial class SingletonHolder1403
    {
        public static System.Data.DataTable Invoke(TelvoLio.DBConnect db) { return db.GetFirearmTypes(); }
    }
}
