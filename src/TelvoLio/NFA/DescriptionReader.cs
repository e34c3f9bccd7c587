using System;
using TelvoLio.Models;

namespace TelvoLio.NFA
{
    // Helper call: the transferee's county (the Form 4 asks it beside the address).
    internal static class DescriptionReader
    {
        public static string Invoke(F4473 record) => record.County;
    }
}
