namespace TelvoLio.Dispositions
{
    // Helper call: the vendor id of a licence number (DBConnect.GetVendorID).
    internal static partial class InstanceHolder0762
    {
        public static int Invoke(DBConnect db, string fflNumber) => db.GetVendorID(fflNumber);
    }
}
