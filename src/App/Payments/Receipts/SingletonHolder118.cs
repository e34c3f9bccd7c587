using System;
using System.Data;
using System.Windows.Forms;

namespace App.Payments.Receipts
{
    // Helper call: the horizontal position of a mouse event.
    internal static class SingletonHolder118
    {
        public static int Invoke(MouseEventArgs e) => e.X;
    }
}
