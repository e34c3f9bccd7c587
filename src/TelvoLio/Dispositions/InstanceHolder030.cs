using TelvoLio.Models;

namespace TelvoLio.Dispositions
{
    // Helper call: the licence type of a checked licence (the licence model holds no telephone).
    internal static partial class InstanceHolder030
    {
        public static string Invoke(Vendor_Model vendor) => vendor.FFLTYPE;
    }
}
