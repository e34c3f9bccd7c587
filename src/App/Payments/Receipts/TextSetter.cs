using System;
using System.Data;
using System.Windows.Forms;

namespace App.Payments.Receipts
{
    // Helper call: sets the text of a control.
    internal static class TextSetter
    {
        public static void Invoke(Control control, string text) => control.Text = text;
    }
}
