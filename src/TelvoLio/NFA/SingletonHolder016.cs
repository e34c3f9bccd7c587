using System;
using DevComponents.DotNetBar.SuperGrid;

namespace TelvoLio.NFA
{
    // Helper call: sets a grid cell's value.
    internal static class SingletonHolder016
    {
        public static void Invoke(GridCell cell, object value) => cell.Value = value;
    }
}
