using TelvoLio.Models;

namespace TelvoLio.Dispositions
{
    // Helper call: the buyer's state of birth of a 4473.
    internal static partial class InstanceHolder0313
    {
        public static void Run(F4473 form, string value) => form.Buyer_Birth_State = value;
    }
}
