using System;
using System.Data;
using System.Windows.Forms;
using TelvoLio.Models;

namespace TelvoLio.LEEP
{
    // Helper call of the state check windows: the grid's current row.
    internal static class InstanceHolder0063
    {
        public static DataGridViewRow c65b74b6c807321bdb9bcf4bd96232f9a(DataGridView grid) => grid.CurrentRow;
        public static DataGridViewRow Invoke(DataGridView grid) => grid.CurrentRow;
    }
}
