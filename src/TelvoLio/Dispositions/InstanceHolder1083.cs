using TelvoLio.Models;

namespace TelvoLio.Dispositions
{
    // Helper call: the premises ZIP code of a checked licence.
    internal static partial class InstanceHolder1083
    {
        public static string Invoke(Vendor_Model vendor) => vendor.Zip;
    }
}
