using System;
using System.Data;
using System.Windows.Forms;

namespace App.Payments.Receipts
{
    // Helper call: joins two values as text (string concatenation).
    internal static class InstanceHolder1023
    {
        public static string Invoke(object first, object second) => string.Concat(first, second);
        public static string Call(object first, object second) => string.Concat(first, second);
    }
}
