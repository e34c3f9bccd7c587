using System;
using System.Data;
using System.Windows.Forms;

namespace App.Payments.Receipts
{
    // Helper call: the text of a value (its ToString()).
    internal static class CellValueConverter
    {
        public static string Invoke(object value) => value.ToString();
        public static string Run(object value) => value.ToString();
    }
}
