namespace Singletons
{
    /// <summary>
    /// The firearm information list (DBConnect.GetFirearmInfo).
    /// </summary>
    internal static partial class SelfHolder019
    {
        public static System.Data.DataTable Invoke(TelvoLio.DBConnect db) { return db.GetFirearmInfo(); }
    }
}
