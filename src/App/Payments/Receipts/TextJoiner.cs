using System;
using System.Data;
using System.Windows.Forms;

namespace App.Payments.Receipts
{
    // Helper call: joins three values as text (string concatenation).
    internal static class TextJoiner
    {
        public static string Invoke(object first, object second, object third) => string.Concat(first, second, third);
        public static string Call(object first, object second, object third) => string.Concat(first, second, third);
        public static string Get(object first, object second, object third) => string.Concat(first, second, third);
    }
}
