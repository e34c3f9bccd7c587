using System;
using System.Data;
using System.Windows.Forms;

namespace App.Payments.Receipts
{
    // Helper call: the rows of a grid.
    internal static class CellAccessor
    {
        public static DataGridViewRowCollection Invoke(DataGridView grid) => grid.Rows;
    }
}
