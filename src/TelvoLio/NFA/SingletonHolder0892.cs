using System;
using DevComponents.DotNetBar.SuperGrid;

namespace TelvoLio.NFA
{
    // Helper call: the cell of a grid panel at a row and column.
    internal static class SingletonHolder0892
    {
        public static GridCell Invoke(GridPanel panel, int rowIndex, int columnIndex) => panel.GetCell(rowIndex, columnIndex);
    }
}
