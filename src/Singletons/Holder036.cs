namespace Singletons
{
    // Helper call: sets the licence number rule of the vendor record behind the licence box.
    internal static partial class Holder036
    {
        public static void Invoke(TelvoLio.Models.Vendor_Model vendor, string rule) => vendor.FFLNumberRule = rule;
    }
}
