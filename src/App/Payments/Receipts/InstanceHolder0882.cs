using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace App.Payments.Receipts
{
    // Helper call: sets the location of a control.
    internal static class InstanceHolder0882
    {
        public static void Invoke(Control control, Point location) => control.Location = location;
    }
}
