namespace Singletons
{
    /// <summary>
    /// Stamps (or backdates) a firearm's inventory check (DBConnect.UpdateFirearmInventoryDate).
    /// </summary>
    internal static partial class SelfHolder055
    {
        public static void Invoke(TelvoLio.DBConnect db, string id, bool setOld) { db.UpdateFirearmInventoryDate(System.Convert.ToInt32(id), setOld); }
    }
}
