namespace TelvoLio.Dispositions
{
    // Helper call: takes a firearm off the window's disposition, as the FFL window takes off its own (DBConnect.RemoveDisposition).
    internal static partial class InstanceHolder1372
    {
        public static bool Invoke(DBConnect db, int recordId) => db.RemoveDisposition(recordId);
    }
}
