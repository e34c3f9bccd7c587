using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace App.Payments.Receipts
{
    // Helper call: the columns of a grid.
    internal static class CobaltTunnel
    {
        public static DataGridViewColumnCollection Invoke(DataGridView grid) => grid.Columns;
    }
}
