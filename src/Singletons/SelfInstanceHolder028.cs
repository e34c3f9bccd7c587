namespace Singletons
{
    // Helper call: sets a vendor's licence type.
    internal static partial class SelfInstanceHolder028
    {
        public static void Invoke(TelvoLio.Models.Vendor_Model vendor, string licenseType) => vendor.FFLTYPE = licenseType;
    }
}
