namespace Singletons
{
    // Helper call: sets a vendor's licence number.
    internal static partial class SelfInstanceHolder033
    {
        public static void Invoke(TelvoLio.Models.Vendor_Model vendor, string fflNumber) => vendor.FFLNumber = fflNumber;
    }
}
