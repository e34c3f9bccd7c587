using System;

namespace TelvoLio.NFA
{
    // Helper call: a character as text.
    internal static class SingletonHolder0452
    {
        public static string Call(ref char c) => c.ToString();
    }
}
