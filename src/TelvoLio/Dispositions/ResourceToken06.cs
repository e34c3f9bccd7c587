using TelvoLio.Models;

namespace TelvoLio.Dispositions
{
    // Helper call: a new 4473 record.
    internal static partial class ResourceToken06
    {
        public static F4473 Invoke() => new F4473();
    }
}
