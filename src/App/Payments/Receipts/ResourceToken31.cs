using System;
using System.Data;
using System.Windows.Forms;

namespace App.Payments.Receipts
{
    // Helper call: binds a grid to a table or list.
    internal static class ResourceToken31
    {
        public static void Invoke(DataGridView grid, object source) => grid.DataSource = source;
    }
}
