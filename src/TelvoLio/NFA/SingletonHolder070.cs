using System;
using DevComponents.DotNetBar.SuperGrid;

namespace TelvoLio.NFA
{
    // Helper call: marks a grid row as edited or not.
    internal static class SingletonHolder070
    {
        public static void Invoke(GridRow row, bool selected) => row.IsSelected = selected;
    }
}
