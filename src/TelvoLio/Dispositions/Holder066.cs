using System;

namespace TelvoLio.Dispositions
{
    // Helper call: a date moved by a number of days.
    internal static partial class Holder066
    {
        public static DateTime Execute(ref DateTime date, int days) => date.AddDays(days);
    }
}
