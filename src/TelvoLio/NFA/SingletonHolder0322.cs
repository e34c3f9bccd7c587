using System;
using DevComponents.DotNetBar.SuperGrid;

namespace TelvoLio.NFA
{
    // Helper call: a grid control's primary panel.
    internal static class SingletonHolder0322
    {
        public static GridPanel Invoke(SuperGridControl grid) => grid.PrimaryGrid;
    }
}
