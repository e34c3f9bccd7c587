using System;
using DevComponents.DotNetBar.SuperGrid;

namespace TelvoLio.NFA
{
    // Helper call: a grid cell as itself (the cell whose value is read or written).
    internal static class SingletonHolder065
    {
        public static GridCell Invoke(GridCell cell) => cell;
    }
}
