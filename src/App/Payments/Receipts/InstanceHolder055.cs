using System;
using System.Drawing;
using System.Windows.Forms;

namespace App.Payments.Receipts
{
    // Helper call: the length of a string.
    internal static class InstanceHolder055
    {
        public static int Invoke(string text) => text.Length;
        public static int Evaluate(string text) => text.Length;
    }
}
