using System;
using System.Data;
using System.Windows.Forms;

namespace App.Payments.Receipts
{
    // Helper call: a value as a whole number (Convert.ToInt32).
    internal static class DialogInfoFactory
    {
        public static int Call(object value) => Convert.ToInt32(value);
        public static int Evaluate(object value) => Convert.ToInt32(value);
        public static int Invoke(object value) => Convert.ToInt32(value);
        public static int Run(object value) => Convert.ToInt32(value);
    }
}
