using System;
using System.Data;
using System.Windows.Forms;

namespace App.Payments.Receipts
{
    // Helper call: sets a named field of a row.
    internal static class RowAdder
    {
        public static void Invoke(DataRow row, string column, object value) => row[column] = value;
    }
}
