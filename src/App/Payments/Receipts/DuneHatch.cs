using System;
using System.Data;
using System.Windows.Forms;

namespace App.Payments.Receipts
{
    // Helper call: joins two values as text (string concatenation).
    internal static class DuneHatch
    {
        public static string Invoke(object first, object second) => string.Concat(first, second);
        public static string Append(object first, object second) => string.Concat(first, second);
        public static string Call(object first, object second) => string.Concat(first, second);
        public static string Execute(object first, object second) => string.Concat(first, second);
        public static string Get(object first, object second) => string.Concat(first, second);
    }
}
