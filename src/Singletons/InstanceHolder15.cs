namespace Singletons
{
    // Helper call: the vendor's ZIP code.
    internal static partial class InstanceHolder15
    {
        public static string Invoke(TelvoLio.Models.Vendor_Model vendor) => vendor.Zip;
    }
}
