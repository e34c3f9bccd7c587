namespace Singletons
{
    // Helper call: the vendor's SOT flag.
    internal static partial class VendorTypeValueReader
    {
        public static int Invoke(TelvoLio.Models.Vendor_Model vendor) => vendor.IS_SOT;
    }
}
