using System;
using System.Data;
using System.Windows.Forms;

namespace App.Payments.Receipts
{
    // Helper call: the grid column at an index.
    internal static class CobaltBeam
    {
        public static DataGridViewColumn Invoke(DataGridViewColumnCollection columns, int index) => columns[index];
    }
}
