namespace Singletons
{
    // Helper call: sets a vendor's name.
    internal static partial class VendorNameWriter
    {
        public static void Invoke(TelvoLio.Models.Vendor_Model vendor, string name) => vendor.VendorName = name;
    }
}
