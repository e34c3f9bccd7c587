using System;
using System.Data;
using System.Windows.Forms;

namespace App.Payments.Receipts
{
    // Helper call: the text of a date held in a local: its short date, or in a given format.
    internal static class DateFormatter
    {
        public static string Format(ref DateTime value) => value.ToShortDateString();
        public static string Invoke(ref DateTime value, string format) => value.ToString(format);
    }
}
