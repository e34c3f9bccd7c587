using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace App.Payments.Receipts
{
    // Helper call: enables or disables a menu item.
    internal static class Sentinel004
    {
        public static void Invoke(ToolStripItem item, bool enabled) => item.Enabled = enabled;
    }
}
