using System;
using System.Data;
using System.Windows.Forms;

namespace App.Payments.Receipts
{
    // Helper call: the cell at a column position among a row's cells.
    internal static class GridItemsReader
    {
        public static DataGridViewCell Invoke(DataGridViewCellCollection cells, int index) => cells[index];
    }
}
