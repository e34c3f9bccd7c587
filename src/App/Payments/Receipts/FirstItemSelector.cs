using System;
using System.Data;
using System.Windows.Forms;

namespace App.Payments.Receipts
{
    // Helper call: the cell of a named column among a row's cells.
    internal static class FirstItemSelector
    {
        public static DataGridViewCell Invoke(DataGridViewCellCollection cells, string columnName) => cells[columnName];
    }
}
