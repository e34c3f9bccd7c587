using System;
using System.Data;
using System.Windows.Forms;

namespace App.Payments.Receipts
{
    // Helper call: redraws a grid.
    internal static class GridRefresher
    {
        public static void Invoke(DataGridView grid) => grid.Refresh();
    }
}
