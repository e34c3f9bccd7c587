using System;
using System.Data;

namespace App.Singletons
{
    // Helper call: the rows of a table.
    internal static class BindingSource
    {
        public static DataRowCollection Call(DataTable table) => table.Rows;
        public static DataRowCollection Invoke(DataTable table) => table.Rows;
    }
}
