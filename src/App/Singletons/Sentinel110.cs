using System;

namespace App.Singletons
{
    // Helper call: a date as short date text (the date stamp written on the form).
    internal static class Sentinel110
    {
        public static string Invoke(ref DateTime date) => date.ToShortDateString();
    }
}
