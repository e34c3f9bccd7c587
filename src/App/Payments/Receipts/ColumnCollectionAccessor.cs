using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace App.Payments.Receipts
{
    // Helper call: the columns of a table.
    internal static class ColumnCollectionAccessor
    {
        public static DataColumnCollection Invoke(DataTable table) => table.Columns;
    }
}
