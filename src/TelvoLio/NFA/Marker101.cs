using System;

namespace TelvoLio.NFA
{
    // Helper call: the character at a position.
    internal static class Marker101
    {
        public static char Invoke(string text, int index) => text[index];
        public static char Execute(string text, int index) => text[index];
    }
}
