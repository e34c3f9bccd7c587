using System;
using System.Data;
using System.Windows.Forms;

namespace App.Payments.Receipts
{
    // Helper call: the vertical position of a mouse event.
    internal static class ResourceToken28
    {
        public static int Invoke(MouseEventArgs e) => e.Y;
    }
}
