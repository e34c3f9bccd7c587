using System;
using System.Data;

namespace TelvoLio.NFA
{
    // Helper call: a table's columns.
    internal static class SingletonHolder0232
    {
        public static DataColumnCollection Invoke(DataTable table) => table.Columns;
    }
}
