using System;
using System.Data;
using System.Windows.Forms;
using TelvoLio.Models;

namespace TelvoLio.LEEP
{
    // Helper call of the state check windows: the row a grid hit test found.
    internal static class Sentinel009
    {
        public static int Invoke(DataGridView.HitTestInfo hit) => hit.RowIndex;
    }
}
