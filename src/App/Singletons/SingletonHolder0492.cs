using System;

namespace App.Singletons
{
    // Helper call: splits text at any of the given characters.
    internal static class SingletonHolder0492
    {
        public static string[] Invoke(string text, char[] separators) => text.Split(separators);
        public static string[] Call(string text, char[] separators) => text.Split(separators);
    }
}
