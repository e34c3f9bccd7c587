namespace Singletons
{
    // Helper call: the vendor's licence number.
    internal static partial class SharedHolder128
    {
        public static string Invoke(TelvoLio.Models.Vendor_Model vendor) => vendor.FFLNumber;
    }
}
