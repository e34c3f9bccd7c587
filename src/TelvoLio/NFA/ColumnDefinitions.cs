using System;
using System.Data;

namespace TelvoLio.NFA
{
    // Helper call: adds a column.
    internal static class ColumnDefinitions
    {
        public static void Invoke(DataColumnCollection columns, DataColumn column) => columns.Add(column);
    }
}
