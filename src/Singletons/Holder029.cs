namespace Singletons
{
    // Helper call: the store's row (DBConnect.GetStoreInfo).
    internal static partial class Holder029
    {
        public static System.Data.DataTable Invoke(TelvoLio.DBConnect db) => db.GetStoreInfo();
    }
}
