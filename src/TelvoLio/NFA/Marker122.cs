using System;
using DevComponents.DotNetBar.SuperGrid;

namespace TelvoLio.NFA
{
    // Helper call: the cell of a grid row in a named column.
    internal static class Marker122
    {
        public static GridCell Invoke(GridRow row, string columnName) => row.Cells[columnName];
    }
}
