namespace Singletons
{
    /// <summary>
    /// The store's licence rows.
    /// </summary>
    internal static partial class SingletonHolder082
    {
        public static System.Data.DataTable Invoke(TelvoLio.DBConnect db) { return db.GetStoreInfo(); }
    }
}
