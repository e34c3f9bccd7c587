using System;
using DevComponents.DotNetBar.SuperGrid;

namespace TelvoLio.NFA
{
    // Helper call: the cell a value-changed event is about.
    internal static class EventArgsCellReader
    {
        public static GridCell Invoke(GridCellValueChangedEventArgs e) => e.GridCell;
    }
}
