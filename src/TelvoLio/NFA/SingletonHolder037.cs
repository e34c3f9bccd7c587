using System;

namespace TelvoLio.NFA
{
    // Helper call: splits text at any of the given characters.
    internal static class SingletonHolder037
    {
        public static string[] Invoke(string text, char[] separators) => text.Split(separators);
    }
}
