using System;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace DataAccess
{
    // Helper call: the rows of a table that match a filter expression.
    internal static class ColumnExistsChecker
    {
        public static DataRow[] Invoke(DataTable table, string filter) => table.Select(filter);
    }
}
