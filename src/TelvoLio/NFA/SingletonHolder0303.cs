using System;

namespace TelvoLio.NFA
{
    // Helper call: text without surrounding blanks.
    internal static class SingletonHolder0303
    {
        public static string Invoke(string text) => text.Trim();
    }
}
