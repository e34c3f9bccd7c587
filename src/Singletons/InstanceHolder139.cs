namespace Singletons
{
    // Helper call: sets the vendor's city.
    internal static partial class InstanceHolder139
    {
        public static void Invoke(TelvoLio.Models.Vendor_Model vendor, string city) => vendor.City = city;
    }
}
