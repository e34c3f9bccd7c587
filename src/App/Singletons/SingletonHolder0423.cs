using System;

namespace App.Singletons
{
    // Helper call: the current date and time.
    internal static class SingletonHolder0423
    {
        public static DateTime Invoke() => DateTime.Now;
        public static DateTime Call() => DateTime.Now;
    }
}
