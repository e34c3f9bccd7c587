using System;

namespace TelvoLio.NFA
{
    // Helper call: joins text parts.
    internal static class Marker031
    {
        public static string Call(string[] parts) => string.Concat(parts);
        public static string Execute(string[] parts) => string.Concat(parts);
    }
}
