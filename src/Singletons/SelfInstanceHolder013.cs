namespace Singletons
{
    // Helper call: sets the vendor's SOT flag.
    internal static partial class SelfInstanceHolder013
    {
        public static void Invoke(TelvoLio.Models.Vendor_Model vendor, int sot) => vendor.IS_SOT = sot;
    }
}
