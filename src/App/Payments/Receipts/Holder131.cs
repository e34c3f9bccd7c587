using System;
using System.Data;
using System.Windows.Forms;

namespace App.Payments.Receipts
{
    // Helper call: moves the input focus to a control; the result tells whether it took the focus.
    internal static class Holder131
    {
        public static bool Invoke(Control control) => control.Focus();
    }
}
