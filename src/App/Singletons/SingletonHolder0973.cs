using System;

namespace App.Singletons
{
    // Helper call: joins three texts.
    internal static class SingletonHolder0973
    {
        public static string Invoke(string a, string b, string c) => string.Concat(a, b, c);
        public static string Call(string a, string b, string c) => string.Concat(a, b, c);
    }
}
