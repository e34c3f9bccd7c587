using System;

namespace TelvoLio.Vendors
{
    /// <summary>The vendor window's shared values (GlobalEntities.X): whether licence checks show the full licence, and date helpers.</summary>
    internal static class GlobalEntities
    {
        /// <summary>The window's FullFFL option, handed to the licence check (EZCheck) it opens.</summary>
        public static bool FFLToken;

        /// <summary>The date as text; the empty date (DateTime.MinValue) as an empty string.</summary>
        public static string ToDateMin(DateTime date)
        {
            return date == DateTime.MinValue ? string.Empty : date.ToShortDateString();
        }

        /// <summary>Whole days from the second date to the first.</summary>
        public static int TimeInDays(DateTime date, DateTime from)
        {
            return (date - from).Days;
        }
    }

    /// <summary>A month in days: a licence expiring sooner is flagged.</summary>
    internal static class Constants
    {
        public const int D_MONTH = 30;
    }
}
