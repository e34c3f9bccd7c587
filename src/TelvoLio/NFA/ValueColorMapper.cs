using System;

namespace TelvoLio.NFA
{
    // Helper call: a number as text.
    internal static class ValueColorMapper
    {
        public static string Invoke(ref int value) => value.ToString();
        public static string Execute(ref int value) => value.ToString();
    }
}
