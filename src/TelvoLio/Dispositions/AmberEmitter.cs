using TelvoLio.Models;

namespace TelvoLio.Dispositions
{
    // Helper call: the licensee name of a checked licence.
    internal static partial class AmberEmitter
    {
        public static string Invoke(Vendor_Model vendor) => vendor.VendorName;
    }
}
