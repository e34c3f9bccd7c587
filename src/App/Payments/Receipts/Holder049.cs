using System;
using System.Data;
using System.Windows.Forms;

namespace App.Payments.Receipts
{
    // Helper call: the named column of a grid.
    internal static class Holder049
    {
        public static DataGridViewColumn Invoke(DataGridViewColumnCollection columns, string name) => columns[name];
    }
}
