using TelvoLio.Models;

namespace TelvoLio.Dispositions
{
    // Helper call: the premises city of a checked licence.
    internal static partial class EmberMirror
    {
        public static string Invoke(Vendor_Model vendor) => vendor.City;
    }
}
