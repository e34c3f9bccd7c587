using System;
using DevComponents.DotNetBar.SuperGrid;

namespace TelvoLio.NFA
{
    // Helper call: the row a grid cell belongs to.
    internal static class SingletonHolder0512
    {
        public static GridRow Invoke(GridCell cell) => cell.GridRow;
    }
}
