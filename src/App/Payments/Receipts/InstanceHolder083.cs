using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace App.Payments.Receipts
{
    // Helper call: the selected rows of a grid.
    internal static class InstanceHolder083
    {
        public static DataGridViewSelectedRowCollection Invoke(DataGridView grid) => grid.SelectedRows;
    }
}
