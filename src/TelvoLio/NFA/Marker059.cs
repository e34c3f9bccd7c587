using System;
using TelvoLio.Models;

namespace TelvoLio.NFA
{
    // Helper call: the licence expiration on the 4473 record (Expiration), shown beside its licence number.
    internal static class Marker059
    {
        public static string Invoke(F4473 record) => record.Expiration;
    }
}
