using TelvoLio.Models;

namespace TelvoLio.Dispositions
{
    // Helper call: the premises state of a checked licence.
    internal static partial class SingletonHolder128
    {
        public static string Invoke(Vendor_Model vendor) => vendor.State;
    }
}
