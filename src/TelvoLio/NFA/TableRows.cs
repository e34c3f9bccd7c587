using System;
using System.Data;

namespace TelvoLio.NFA
{
    // Helper call: the rows of a table.
    internal static class TableRows
    {
        public static DataRowCollection Invoke(DataTable table) => table.Rows;
    }
}
