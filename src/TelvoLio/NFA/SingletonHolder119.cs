using System;

namespace TelvoLio.NFA
{
    // Helper call: joins three texts.
    internal static class SingletonHolder119
    {
        public static string Call(string a, string b, string c) => string.Concat(a, b, c);
    }
}
