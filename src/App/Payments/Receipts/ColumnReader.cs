using System;
using System.Data;
using System.Windows.Forms;

namespace App.Payments.Receipts
{
    // Helper call: the cells of a grid row.
    internal static class ColumnReader
    {
        public static DataGridViewCellCollection Invoke(DataGridViewRow row) => row.Cells;
    }
}
