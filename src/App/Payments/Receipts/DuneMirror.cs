using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace App.Payments.Receipts
{
    // Helper call: sets the tab index of a control.
    internal static class DuneMirror
    {
        public static void Invoke(Control control, int tabIndex) => control.TabIndex = tabIndex;
    }
}
