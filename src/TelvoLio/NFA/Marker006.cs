using System;
using TelvoLio.Models;

namespace TelvoLio.NFA
{
    // Helper call: the transferee's street address (first of the four address parts the Form 4 window joins).
    internal static class Marker006
    {
        public static string Invoke(F4473 record) => record.Street_Address;
    }
}
