using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace App.Payments.Receipts
{
    // Helper call: the selected grid row at an index.
    internal static class InstanceHolder1354
    {
        public static DataGridViewRow Invoke(DataGridViewSelectedRowCollection rows, int index) => rows[index];
    }
}
