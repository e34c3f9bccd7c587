using System;
using System.Collections;
using System.Globalization;

namespace TelvoLio.Utility
{
    /// <summary>
    /// Shared helpers reached as Utility.Utility.X (or Utility.X where TelvoLio.Utility is imported):
    /// money text in grids and labels, placeholder messages, the program's data folder.
    /// </summary>
    public static partial class Utility
    {
        /// <summary>The program's data folder (the folder its error log is kept in).</summary>
        public static string DataFolder
        {
            get { return TelvoLio.ErrorLogger.LogFolder; }
        }

        /// <summary>Whether the auction option may be set: the licence grants the auction feature.</summary>
        public static bool IsOptionEnabled()
        {
            return LicenseProvider.Instance.Get().ComplyWith(LicenseFeatureEnum.Auction);
        }

        /// <summary>Opens the shared help window on the topic named after the window (as the NFA windows do).</summary>
        public static void ShowHelpString(string topic)
        {
            TelvoLio.WebHelp.HelpForm help = TelvoLio.WebHelp.HelpForm.Instance;
            help.ShowHelpTopic(topic);
            help.Show();
            help.BringToFront();
        }

        /// <summary>Money text ("$1,234.50", "(12.00)", "", "12") to a number; empty or unreadable text is 0.</summary>
        public static double DeformatMoney(string money)
        {
            if (string.IsNullOrWhiteSpace(money)) return 0d;
            string text = money.Trim();
            bool negative = text.StartsWith("(") && text.EndsWith(")");
            NumberFormatInfo nfi = CultureInfo.CurrentCulture.NumberFormat;
            text = text.Trim('(', ')').Replace(nfi.CurrencySymbol, "").Replace("$", "").Replace(nfi.CurrencyGroupSeparator, "").Replace(",", "").Trim();
            double value;
            if (!double.TryParse(text, NumberStyles.Float, CultureInfo.CurrentCulture, out value)
                && !double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out value))
                return 0d;
            return negative ? -value : value;
        }

        /// <summary>A number as money text with two decimals (DeformatMoney reads it back).</summary>
        public static string FormatMoney(double amount)
        {
            return amount.ToString("C2", CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// The message stored under the key, with {0}, {1}... filled from the values. The messages are
        /// kept in a table that is not part of the shipped files.
        /// </summary>
        public static string GetPlaceHolderString(string key, ArrayList values)
        {
            throw new NotSupportedException("hidden table PlaceHolderStrings is not shipped (index " + key + ")");
        }
    }
}
