using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace App.Payments.Receipts
{
    // Helper call: formats a value with a format string (string.Format).
    internal static class FieldValueFormatter
    {
        public static string Invoke(string format, object value) => string.Format(format, value);
    }
}
