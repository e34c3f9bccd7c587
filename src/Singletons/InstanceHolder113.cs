namespace Singletons
{
    // Helper call: sets the vendor's street.
    internal static partial class InstanceHolder113
    {
        public static void Invoke(TelvoLio.Models.Vendor_Model vendor, string street) => vendor.Street1 = street;
    }
}
