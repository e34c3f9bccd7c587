using System;
using System.Drawing;
using System.Windows.Forms;

namespace App.Payments.Receipts
{
    // Helper call: the location of a control.
    internal static class InstanceHolder0813
    {
        public static Point Invoke(Control control) => control.Location;
    }
}
