using System;
using System.Data;

namespace App.Singletons
{
    // Helper call: a new table from a view's columns (distinct rows when asked).
    internal static class InstanceHolder145
    {
        public static DataTable Invoke(DataView view, bool distinct, string[] columns) => view.ToTable(distinct, columns);
    }
}
