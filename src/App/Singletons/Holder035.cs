using System;

namespace App.Singletons
{
    // Helper call: whether two texts are equal.
    internal static class Holder035
    {
        public static bool Invoke(string a, string b) => a == b;
        public static bool Call(string a, string b) => a == b;
    }
}
