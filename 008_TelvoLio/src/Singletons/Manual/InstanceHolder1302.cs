using TelvoLio.Models;

namespace TelvoLio.Dispositions
{
    // Helper call: the buyer's ZIP code of a 4473.
    internal static partial class InstanceHolder1302
    {
        public static void Run(F4473 form, string value) => form.Buyer_Zip_Code = value;
    }
}
