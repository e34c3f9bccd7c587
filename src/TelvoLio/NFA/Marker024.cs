using System;
using TelvoLio.Models;

namespace TelvoLio.NFA
{
    // Helper call: the 4473 record's id (used to look up its NFA information).
    internal static class Marker024
    {
        public static int Invoke(F4473 record) => record.F4473_ID;
    }
}
