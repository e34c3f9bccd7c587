using System;

namespace TelvoLio.NFA
{
    // Helper call: text without surrounding blanks.
    internal static class SingletonHolder1323
    {
        public static string Call(string text) => text.Trim();
    }
}
