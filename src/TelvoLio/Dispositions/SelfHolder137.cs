using TelvoLio.Models;

namespace TelvoLio.Dispositions
{
    // Helper call: the premises street of a checked licence.
    internal static partial class SelfHolder137
    {
        public static string Invoke(Vendor_Model vendor) => vendor.Street1;
    }
}
