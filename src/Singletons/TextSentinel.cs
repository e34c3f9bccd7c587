namespace Singletons
{
    // Helper call: sets the vendor's state.
    internal static partial class TextSentinel
    {
        public static void Invoke(TelvoLio.Models.Vendor_Model vendor, string state) => vendor.State = state;
    }
}
