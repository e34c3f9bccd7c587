using System;

namespace App.Singletons
{
    // Helper call: joins two texts.
    internal static class BinderHolder
    {
        public static string Invoke(string a, string b) => string.Concat(a, b);
        public static string Call(string a, string b) => string.Concat(a, b);
    }
}
