using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace App.Payments.Receipts
{
    // Helper call: redraws a grid.
    internal static class BirchQuarry
    {
        public static void Invoke(DataGridView grid) => grid.Refresh();
    }
}
