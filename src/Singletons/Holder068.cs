namespace Singletons
{
    // Helper call: sets the vendor's imported flag (sent when the vendor is inserted).
    internal static partial class Holder068
    {
        public static void Invoke(TelvoLio.Models.Vendor_Model vendor, int imported) => vendor.IMPORTED = imported;
    }
}
