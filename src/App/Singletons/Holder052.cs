using System;

namespace App.Singletons
{
    // Helper call: a date in a format.
    internal static class Holder052
    {
        public static string Invoke(ref DateTime date, string format) => date.ToString(format);
    }
}
