using System;
using System.Data;
using System.Windows.Forms;

namespace App.Payments.Receipts
{
    // Helper call: whether two strings are equal (the == operator on strings).
    internal static class InstanceHolder0122
    {
        public static bool Call(string left, string right) => left == right;
        public static bool Execute(string left, string right) => left == right;
        public static bool Get(string left, string right) => left == right;
    }
}
