using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace App.Payments.Receipts
{
    // Helper call: the current local date and time.
    internal static class DuneFactory
    {
        public static DateTime Call() => DateTime.Now;
        public static DateTime Evaluate() => DateTime.Now;
        public static DateTime Execute() => DateTime.Now;
        public static DateTime Get() => DateTime.Now;
    }
}
