using System;
using TelvoLio.Models;

namespace TelvoLio.Dispositions
{
    // Helper call: the expiry date of a checked licence.
    internal static partial class SingletonHolder013
    {
        public static DateTime Invoke(Vendor_Model vendor) => vendor.EXPIRATION_DATE;
    }
}
