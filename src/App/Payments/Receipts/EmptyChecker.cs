using System;
using System.Data;
using System.Windows.Forms;

namespace App.Payments.Receipts
{
    // Helper call: whether a string is null or empty.
    internal static class EmptyChecker
    {
        public static bool Call(string value) => string.IsNullOrEmpty(value);
        public static bool Evaluate(string value) => string.IsNullOrEmpty(value);
        public static bool Get(string value) => string.IsNullOrEmpty(value);
        public static bool Invoke(string value) => string.IsNullOrEmpty(value);
        public static bool IsEmpty(string value) => string.IsNullOrEmpty(value);
        public static bool Run(string value) => string.IsNullOrEmpty(value);
    }
}
