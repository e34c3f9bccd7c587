namespace Singletons
{
    // Helper call: sets a vendor's id.
    internal static partial class SingletonHolder0232
    {
        public static void Invoke(TelvoLio.Models.Vendor_Model vendor, int vendorId) => vendor.VendorID = vendorId;
    }
}
