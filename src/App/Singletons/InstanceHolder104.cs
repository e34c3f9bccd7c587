using System;

namespace App.Singletons
{
    // Helper call: the day of a date (second date part).
    internal static class InstanceHolder104
    {
        public static int Invoke(ref DateTime date) => date.Day;
    }
}
