using System;
using DevComponents.DotNetBar.Controls;

namespace TelvoLio.NFA
{
    // Helper call: sizes a grid's columns to their contents.
    internal static class Marker003
    {
        public static void Invoke(DataGridViewX grid) => grid.AutoResizeColumns();
    }
}
