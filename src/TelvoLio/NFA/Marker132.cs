using System;

namespace TelvoLio.NFA
{
    // Helper call: a number read from text.
    internal static class Marker132
    {
        public static int Call(string text) => Convert.ToInt32(text);
        public static int InvokeStatic(string text) => Convert.ToInt32(text);
    }
}
