using System;
using System.Data;
using System.Windows.Forms;

namespace App.Payments.Receipts
{
    // Helper call: the row at an index of a row collection.
    internal static class RowIndexer
    {
        public static DataRow Invoke(DataRowCollection rows, int index) => rows[index];
        public static DataRow Run(DataRowCollection rows, int index) => rows[index];
    }
}
