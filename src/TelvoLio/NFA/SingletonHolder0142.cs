using System;

namespace TelvoLio.NFA
{
    // Helper call: the position of a character in a text.
    internal static class SingletonHolder0142
    {
        public static int Call(string text, char c) => text.IndexOf(c);
    }
}
