using System;

namespace TelvoLio.NFA
{
    // Helper call: text in upper case (grid values written back to the record row).
    internal static class SingletonHolder1013
    {
        public static string Invoke(string text) => text.ToUpper();
    }
}
