using System;
using DevComponents.DotNetBar.SuperGrid;

namespace TelvoLio.NFA
{
    // Helper call: a grid cell's value.
    internal static class SingletonHolder0312
    {
        public static object Invoke(GridCell cell) => cell.Value;
    }
}
