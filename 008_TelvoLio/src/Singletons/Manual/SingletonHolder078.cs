using TelvoLio.Models;

namespace TelvoLio.Dispositions
{
    // Helper call: the buyer's street address of a 4473.
    internal static partial class SingletonHolder078
    {
        public static void Run(F4473 form, string value) => form.Buyer_Address = value;
    }
}
