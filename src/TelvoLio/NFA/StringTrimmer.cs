using System;

namespace TelvoLio.NFA
{
    // Helper call: text without surrounding blanks.
    internal static class StringTrimmer
    {
        public static string Call(string text) => text.Trim();
    }
}
