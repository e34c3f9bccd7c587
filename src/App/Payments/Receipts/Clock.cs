using System;
using System.Data;
using System.Windows.Forms;

namespace App.Payments.Receipts
{
    // Helper call: the current local date and time.
    internal static class Clock
    {
        public static DateTime Invoke() => DateTime.Now;
    }
}
