using System;
using System.Drawing;
using System.Windows.Forms;

namespace App.Payments.Receipts
{
    // Helper call: a whole number as a double (Convert.ToDouble).
    internal static class NumberConverter
    {
        public static double Invoke(int value) => Convert.ToDouble(value);
    }
}
