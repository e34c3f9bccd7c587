namespace Singletons
{
    // Helper call: the vendor's state.
    internal static partial class SelfInstanceHolder101
    {
        public static string Invoke(TelvoLio.Models.Vendor_Model vendor) => vendor.State;
    }
}
