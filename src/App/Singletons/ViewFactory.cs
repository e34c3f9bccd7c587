using System;
using System.Data;

namespace App.Singletons
{
    // Helper call: a view of a table.
    internal static class ViewFactory
    {
        public static DataView Invoke(DataTable table) => new DataView(table);
    }
}
