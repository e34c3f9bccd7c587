using TelvoLio.Models;

namespace TelvoLio.Dispositions
{
    // Helper call: the buyer's first name of a 4473.
    internal static partial class InstanceHolder0893
    {
        public static void Run(F4473 form, string value) => form.Buyer_First_Name = value;
    }
}
