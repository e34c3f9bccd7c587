using System;

namespace TelvoLio.Dispositions
{
    /// <summary>
    /// The search the open report windows rematch with after a disposition: the default inquiry
    /// and vendor searches and the date range (the last seven days up to today). Reset and
    /// ResetVendor make the given values the current ones. (Written from its callers in PCDispose.)
    /// </summary>
    internal static class SearchSettings
    {
        public const string Defaults = "";
        public const string VendorDefaults = "";

        public static DateTime StartDate
        {
            get { return DateTime.Today.AddDays(-7); }
        }

        public static DateTime EndDate
        {
            get { return DateTime.Today; }
        }

        /// <summary>The search the inquiry window rematches with.</summary>
        public static string Search { get; private set; } = Defaults;

        /// <summary>The search the vendor reference report rematches with.</summary>
        public static string VendorSearch { get; private set; } = VendorDefaults;

        public static DateTime From { get; private set; } = DateTime.Today;
        public static DateTime To { get; private set; } = DateTime.Today;

        public static void Reset(string search, DateTime from, DateTime to)
        {
            Search = search;
            From = from;
            To = to;
        }

        public static void ResetVendor(DateTime from, DateTime to, string search)
        {
            VendorSearch = search;
            From = from;
            To = to;
        }
    }
}
