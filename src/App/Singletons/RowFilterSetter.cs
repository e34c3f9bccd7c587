using System;
using System.Data;

namespace App.Singletons
{
    // Helper call: sets a view's row filter.
    internal static class RowFilterSetter
    {
        public static void Invoke(DataView view, string filter) => view.RowFilter = filter;
    }
}
