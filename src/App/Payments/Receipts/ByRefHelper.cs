using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace App.Payments.Receipts
{
    // Helper call: the text of a number held in a local.
    internal static class ByRefHelper
    {
        public static string Call(ref int value) => value.ToString();
        public static string Evaluate(ref int value) => value.ToString();
        public static string Get(ref int value) => value.ToString();
        public static string Invoke(ref int value) => value.ToString();
        public static string Run(ref int value) => value.ToString();
    }
}
