using System;

namespace TelvoLio.NFA
{
    // Helper call: whether text is null or empty.
    internal static class SingletonHolder1373
    {
        public static bool Call(string text) => string.IsNullOrEmpty(text);
        public static bool Execute(string text) => string.IsNullOrEmpty(text);
        public static bool Test(string text) => string.IsNullOrEmpty(text);
    }
}
