using System;

namespace TelvoLio.NFA
{
    // Helper call: whether two texts are equal.
    internal static class SingletonHolder007
    {
        public static bool Call(string a, string b) => a == b;
        public static bool Execute(string a, string b) => a == b;
        public static bool Test(string a, string b) => a == b;
    }
}
