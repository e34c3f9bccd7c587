using System;
using DevComponents.DotNetBar.SuperGrid;

namespace TelvoLio.NFA
{
    // Helper call: the grid panel an element belongs to (a panel is its own).
    internal static class GridAccess
    {
        public static GridPanel Invoke(GridPanel panel) => panel.GridPanel;
    }
}
