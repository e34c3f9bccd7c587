using System;
using System.Data;
using System.Windows.Forms;

namespace App.Payments.Receipts
{
    // Helper call: whether two strings are equal (the == operator on strings).
    internal static class Holder117
    {
        public static bool Call(string left, string right) => left == right;
        public static bool Evaluate(string left, string right) => left == right;
        public static bool Execute(string left, string right) => left == right;
        public static bool Get(string left, string right) => left == right;
        public static bool Invoke(string left, string right) => left == right;
        public static bool InvokeStatic(string left, string right) => left == right;
        public static bool Matches(string left, string right) => left == right;
    }
}
