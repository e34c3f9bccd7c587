using System;
using System.Data;
using System.Windows.Forms;

namespace App.Payments.Receipts
{
    // Helper call: part of a string (Substring from a start position with a length).
    internal static class ConditionalSelector
    {
        public static string Invoke(string text, int start, int length) => text.Substring(start, length);
    }
}
