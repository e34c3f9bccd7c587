using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace App.Payments.Receipts
{
    // Helper call: the current row of a grid.
    internal static class InstanceHolder0833
    {
        public static DataGridViewRow Invoke(DataGridView grid) => grid.CurrentRow;
    }
}
