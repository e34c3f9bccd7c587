using System;

namespace TelvoLio.NFA
{
    // Helper call: a value as text.
    internal static class Marker055
    {
        public static string Invoke(object value) => value.ToString();
    }
}
