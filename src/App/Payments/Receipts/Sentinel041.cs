using System;
using System.Data;
using System.Windows.Forms;

namespace App.Payments.Receipts
{
    // Helper call: whether a switch button is on.
    internal static class Sentinel041
    {
        public static bool Invoke(DevComponents.DotNetBar.Controls.SwitchButton button) => button.Value;
    }
}
