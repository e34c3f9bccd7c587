using System;
using DevComponents.DotNetBar.SuperGrid;

namespace TelvoLio.NFA
{
    // Helper call: a grid cell's row index.
    internal static class SingletonHolder1173
    {
        public static int Invoke(GridCell cell) => cell.RowIndex;
    }
}
