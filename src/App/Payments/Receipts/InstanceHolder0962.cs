using System;
using System.Drawing;
using System.Windows.Forms;

namespace App.Payments.Receipts
{
    // Helper call: the character at a position of a string.
    internal static class InstanceHolder0962
    {
        public static char Evaluate(string text, int index) => text[index];
    }
}
