using TelvoLio.Models;

namespace TelvoLio.Dispositions
{
    // Helper call: the buyer's state of a 4473.
    internal static partial class Holder029
    {
        public static void Run(F4473 form, string value) => form.Buyer_State = value;
    }
}
