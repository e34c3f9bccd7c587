using System;
using System.Data;
using System.Windows.Forms;
using TelvoLio.Models;

namespace TelvoLio.LEEP
{
    // Helper call of the state check windows: the grid's hit test at a point.
    internal static class InstanceHolder0652
    {
        public static DataGridView.HitTestInfo Invoke(DataGridView grid, int x, int y) => grid.HitTest(x, y);
    }
}
