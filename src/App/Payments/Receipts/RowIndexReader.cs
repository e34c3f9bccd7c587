using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace App.Payments.Receipts
{
    // Helper call: the position of a grid row.
    internal static class RowIndexReader
    {
        public static int Invoke(DataGridViewRow row) => row.Index;
    }
}
