using System;
using DevComponents.DotNetBar.SuperGrid;

namespace TelvoLio.NFA
{
    // Helper call: a grid panel's active row.
    internal static class SingletonHolder147
    {
        public static GridRow Invoke(GridPanel panel) => panel.ActiveRow;
    }
}
