namespace Singletons
{
    /// <summary>
    /// Updates the firearm after its history was written (DBConnect.UpdateFirearm).
    /// </summary>
    internal static partial class InstanceHolder1384
    {
        public static bool Invoke(TelvoLio.DBConnect db, int firearmId) { return db.UpdateFirearm(firearmId); }
    }
}
