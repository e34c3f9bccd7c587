using System;
using DevComponents.DotNetBar.SuperGrid;

namespace TelvoLio.NFA
{
    // Helper call: a grid cell's column index.
    internal static class SingletonHolder0803
    {
        public static int Invoke(GridCell cell) => cell.ColumnIndex;
    }
}
