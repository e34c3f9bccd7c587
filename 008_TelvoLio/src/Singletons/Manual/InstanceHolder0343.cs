using TelvoLio.Models;

namespace TelvoLio.Dispositions
{
    // Helper call: the buyer's city of a 4473.
    internal static partial class InstanceHolder0343
    {
        public static void Run(F4473 form, string value) => form.Buyer_City = value;
    }
}
