using System;

namespace TelvoLio.NFA
{
    // Helper call: the length of a text.
    internal static class IntParser
    {
        public static int Invoke(string text) => text.Length;
        public static int Execute(string text) => text.Length;
    }
}
