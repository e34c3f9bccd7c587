using System;
using System.Data;
using System.Windows.Forms;

namespace App.Payments.Receipts
{
    // Helper call: the grid row at an index.
    internal static class GridSelectionWrapper
    {
        public static DataGridViewRow Invoke(DataGridViewRowCollection rows, int index) => rows[index];
    }
}
