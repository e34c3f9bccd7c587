using System;
using DevComponents.DotNetBar.SuperGrid;

namespace TelvoLio.NFA
{
    // Helper call: a grid row's index.
    internal static class CellIndexResolver
    {
        public static int Invoke(GridRow row) => row.Index;
    }
}
