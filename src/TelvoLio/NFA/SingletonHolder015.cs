using System;

namespace TelvoLio.NFA
{
    // Helper call: replaces every occurrence of a text.
    internal static class SingletonHolder015
    {
        public static string Invoke(string text, string oldValue, string newValue) => text.Replace(oldValue, newValue);
    }
}
