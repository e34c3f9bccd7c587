using TelvoLio.Models;

namespace TelvoLio.Dispositions
{
    // Helper call: the buyer's middle name of a 4473.
    internal static partial class SingletonHolder034
    {
        public static void Run(F4473 form, string value) => form.Buyer_Middle_Name = value;
    }
}
