using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace App.Payments.Receipts
{
    // Helper call: joins three strings (string concatenation).
    internal static class AlertMessageFormatter
    {
        public static string Invoke(string first, string second, string third) => string.Concat(first, second, third);
        public static string Call(string first, string second, string third) => string.Concat(first, second, third);
    }
}
