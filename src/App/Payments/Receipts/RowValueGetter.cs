using System;
using System.Data;
using System.Windows.Forms;

namespace App.Payments.Receipts
{
    // Helper call: the value of a named field of a row.
    internal static class RowValueGetter
    {
        public static object Invoke(DataRow row, string column) => row[column];
        public static object Run(DataRow row, string column) => row[column];
    }
}
