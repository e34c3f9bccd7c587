using System;

namespace TelvoLio.NFA
{
    // Helper call: joins two texts.
    internal static class Marker134
    {
        public static string Call(string a, string b) => string.Concat(a, b);
    }
}
