using System;
using System.Data;
using System.Windows.Forms;

namespace App.Payments.Receipts
{
    // Helper call: the number of rows in a row collection.
    internal static class RowCounter
    {
        public static int Invoke(DataRowCollection rows) => rows.Count;
        public static int Run(DataRowCollection rows) => rows.Count;
    }
}
