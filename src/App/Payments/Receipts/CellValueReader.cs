using System;
using System.Data;
using System.Windows.Forms;

namespace App.Payments.Receipts
{
    // Helper call: the value of a grid cell.
    internal static class CellValueReader
    {
        public static object Invoke(DataGridViewCell cell) => cell.Value;
    }
}
