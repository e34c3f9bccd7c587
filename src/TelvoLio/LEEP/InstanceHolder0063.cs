using System;
using System.Data;
using System.Windows.Forms;
using TelvoLio.Models;

namespace TelvoLio.LEEP
{
    // Helper call of the state check windows: the grid's current row.
    internal static class InstanceHolder0063
    {
        public static DataGridViewRow Invoke(DataGridView grid) => grid.CurrentRow;
    }
}
