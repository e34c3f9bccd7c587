using System;
using System.Globalization;

namespace TelvoLio.Dispositions
{
    /// <summary>Dates as the FFL disposition window reads them from its records.</summary>
    internal static class DateTimeUtilities
    {
        /// <summary>A date written yyyyMMdd (e.g. 20240703); a text of another form throws.</summary>
        public static DateTime ConvertYYYYMMDDStringToDate(string text)
        {
            return DateTime.ParseExact(text, "yyyyMMdd", CultureInfo.InvariantCulture);
        }
    }

    /// <summary>Dates as numbers.</summary>
    internal static class TimeUtilities
    {
        /// <summary>The date as the number yyyyMMdd (3 July 2024 gives 20240703).</summary>
        public static long GetYyyyyMMdd(ref DateTime date)
        {
            return date.Year * 10000L + date.Month * 100 + date.Day;
        }
    }

    /// <summary>The program's options the FFL disposition window reads.</summary>
    internal static class GeneralSettings
    {
        /// <summary>Whether licence numbers are checked (DBConnect.enableFFLValidation).</summary>
        public static bool ValidateFFLNumbers()
        {
            return DBConnect.enableFFLValidation;
        }
    }
}
