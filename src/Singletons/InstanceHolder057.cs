namespace Singletons
{
    /// <summary>
    /// Whether the firearm type is an NFA item (DBConnect.IsNFAItem).
    /// </summary>
    internal static partial class InstanceHolder057
    {
        public static bool Invoke(TelvoLio.DBConnect db, string firearmType) { return db.IsNFAItem(firearmType); }
    }
}
