using System;
using System.Globalization;

namespace QuickBooksConnector
{
    /// <summary>
    /// A date and time an operation reads from its input (yyyy-MM-dd, MM-dd-yy, MM-dd-yyyy, MM/dd/yy, MM/dd/yyyy, or a
    /// date and time) and writes as qbXML wants it.
    /// </summary>
    internal sealed class DateConverter
    {
        private static readonly string[] Formats =
        {
            "yyyy-MM-dd", "MM-dd-yy", "MM-dd-yyyy", "MM/dd/yy", "MM/dd/yyyy", "M/d/yyyy", "M/d/yy", "M-d-yyyy",
            "yyyy-MM-ddTHH:mm:ss", "yyyy-MM-ddTHH:mm:sszzz", "yyyy-MM-dd HH:mm:ss", "yyyy-MM-ddTHH:mm:ss.fff",
        };

        private DateTime value;

        private DateConverter(DateTime value)
        {
            this.value = value;
        }

        /// <summary>Reads a date; text that is no date throws FormatException.</summary>
        public static DateConverter q(string text, bool utc, bool strict)
        {
            DateTime parsed;
            string t = text.Trim();
            if (DateTime.TryParseExact(t, Formats, CultureInfo.InvariantCulture, DateTimeStyles.AllowWhiteSpaces, out parsed)
                || DateTime.TryParse(t, CultureInfo.InvariantCulture, DateTimeStyles.AllowWhiteSpaces, out parsed))
                return new DateConverter(utc ? parsed.ToUniversalTime() : parsed);
            throw new FormatException("The value '" + text + "' is not a date.");
        }

        public static DateConverter A(string text) { return q(text, false, true); }
        public static DateConverter Parse(string text) { return q(text, false, true); }

        /// <summary>Now.</summary>
        public static DateConverter J() { return new DateConverter(DateTime.Now); }
        public static DateConverter Now() { return J(); }

        /// <summary>The date in the format ("": qbXML's date and time, yyyy-MM-ddTHH:mm:ss).</summary>
        public string Z(string format)
        {
            return value.ToString(string.IsNullOrEmpty(format) ? "yyyy-MM-ddTHH:mm:ss" : format, CultureInfo.InvariantCulture);
        }
        public string Format(string format) { return Z(format); }
        public override string ToString() { return Z(""); }

        public void g(int minutes) { value = value.AddMinutes(minutes); }
        public void AddYears(int count) { value = value.AddYears(count); }
        public void AddMonths(int count) { value = value.AddMonths(count); }
        public void AddDays(int count) { value = value.AddDays(count); }
        public void AddHours(int count) { value = value.AddHours(count); }
        public void AddMinutes(int count) { value = value.AddMinutes(count); }
        public void AddSeconds(int count) { value = value.AddSeconds(count); }
        public void AddMilliseconds(int count) { value = value.AddMilliseconds(count); }
    }
}
