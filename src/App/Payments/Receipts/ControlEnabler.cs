using System;
using System.Data;
using System.Windows.Forms;

namespace App.Payments.Receipts
{
    // Helper call: enables or disables a control.
    internal static class ControlEnabler
    {
        public static void Invoke(Control control, bool enabled) => control.Enabled = enabled;
    }
}
