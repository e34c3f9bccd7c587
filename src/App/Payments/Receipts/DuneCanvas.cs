using System;
using System.Data;
using System.Windows.Forms;

namespace App.Payments.Receipts
{
    // Helper call: the row a grid hit test landed on.
    internal static class DuneCanvas
    {
        public static int Invoke(DataGridView.HitTestInfo hit) => hit.RowIndex;
    }
}
