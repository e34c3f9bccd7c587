using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace App.Payments.Receipts
{
    // Helper call: sets the size of a control.
    internal static class InstanceHolder1102
    {
        public static void Invoke(Control control, Size size) => control.Size = size;
    }
}
