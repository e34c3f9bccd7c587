namespace Singletons
{
    // Helper call: the vendor's city.
    internal static partial class Holder137
    {
        public static string Invoke(TelvoLio.Models.Vendor_Model vendor) => vendor.City;
    }
}
