namespace Singletons
{
    /// <summary>
    /// The firearms in inventory (DBConnect.GetFirearmInventory).
    /// </summary>
    internal static partial class TableHolder
    {
        public static System.Data.DataTable Invoke(TelvoLio.DBConnect db) { return db.GetFirearmInventory(); }
    }
}
