using TelvoLio.Models;

namespace TelvoLio.Dispositions
{
    // Helper call: the buyer's last name of a 4473.
    internal static partial class Holder045
    {
        public static void Run(F4473 form, string value) => form.Buyer_Last_Name = value;
    }
}
