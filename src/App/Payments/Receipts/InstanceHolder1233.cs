using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace App.Payments.Receipts
{
    // Helper call: the number of items in a grid collection (selected rows, columns).
    internal static class InstanceHolder1233
    {
        public static int Invoke(BaseCollection items) => items.Count;
    }
}
