namespace Singletons
{
    // Helper call: a vendor's licence type.
    internal static partial class SelfInstanceHolder120
    {
        public static string Invoke(TelvoLio.Models.Vendor_Model vendor) => vendor.FFLTYPE;
    }
}
