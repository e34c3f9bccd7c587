using System;

namespace TelvoLio.NFA
{
    // Helper call: whether two texts differ.
    internal static class SingletonHolder0763
    {
        public static bool Test(string a, string b) => a != b;
    }
}
