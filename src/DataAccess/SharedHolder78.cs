using System;
using System.Data;
using System.Windows.Forms;

namespace DataAccess
{
    // Helper call: redraws a grid.
    internal static class SharedHolder78
    {
        public static void Invoke(DataGridView grid) => grid.Refresh();
    }
}
