using System;
using System.Drawing;
using System.Windows.Forms;

namespace App.Payments.Receipts
{
    // Helper call: which mouse button an event is for.
    internal static class Sentinel108
    {
        public static MouseButtons Invoke(MouseEventArgs e) => e.Button;
    }
}
