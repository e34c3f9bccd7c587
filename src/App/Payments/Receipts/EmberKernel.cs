using System;
using System.Data;
using System.Windows.Forms;

namespace App.Payments.Receipts
{
    // Helper call: what part of a grid lies under a point.
    internal static class EmberKernel
    {
        public static DataGridView.HitTestInfo Invoke(DataGridView grid, int x, int y) => grid.HitTest(x, y);
    }
}
