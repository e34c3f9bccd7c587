using System;
using System.Data;
using System.Windows.Forms;

namespace App.Payments.Receipts
{
    // Helper call: the rows of a table.
    internal static class TableRowsAccessor
    {
        public static DataRowCollection Invoke(DataTable table) => table.Rows;
        public static DataRowCollection Run(DataTable table) => table.Rows;
    }
}
