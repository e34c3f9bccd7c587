using System;

namespace TelvoLio.NFA
{
    // Helper call: the current date and time.
    internal static class SingletonHolder1352
    {
        public static DateTime Call() => DateTime.Now;
        public static DateTime Execute() => DateTime.Now;
        public static DateTime InvokeStatic() => DateTime.Now;
    }
}
