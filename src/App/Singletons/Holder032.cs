using System;

namespace App.Singletons
{
    // Helper call: the year of a date (third date part).
    internal static class Holder032
    {
        public static int Invoke(ref DateTime date) => date.Year;
    }
}
