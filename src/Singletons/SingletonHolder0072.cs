namespace Singletons
{
    // Helper call: a vendor's name.
    internal static partial class SingletonHolder0072
    {
        public static string Invoke(TelvoLio.Models.Vendor_Model vendor) => vendor.VendorName;
    }
}
