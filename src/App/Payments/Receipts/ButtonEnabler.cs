using System;
using System.Data;
using System.Windows.Forms;

namespace App.Payments.Receipts
{
    // Helper call: enables or disables a control.
    internal static class ButtonEnabler
    {
        public static void Invoke(Control control, bool enabled) => control.Enabled = enabled;
        public static void Run(Control control, bool enabled) => control.Enabled = enabled;
    }
}
