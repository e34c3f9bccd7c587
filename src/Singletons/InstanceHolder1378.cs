namespace Singletons
{
    /// <summary>
    /// Removes an acquire type (DBConnect.DeleteAcquireType).
    /// </summary>
    internal static partial class InstanceHolder1378
    {
        public static int Invoke(TelvoLio.DBConnect db, string acquireType, bool safe) { return db.DeleteAcquireType(acquireType, safe); }
    }
}
