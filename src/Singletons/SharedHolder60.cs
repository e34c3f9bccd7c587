namespace Singletons
{
    // Helper call: sets the vendor's ZIP code.
    internal static partial class SharedHolder60
    {
        public static void Invoke(TelvoLio.Models.Vendor_Model vendor, string zip) => vendor.Zip = zip;
    }
}
