using System;
using System.Data;
using System.Windows.Forms;

namespace DataAccess
{
    // Helper call: the cells of a grid row.
    internal static class GridCellAccessor
    {
        public static DataGridViewCellCollection Invoke(DataGridViewRow row) => row.Cells;
    }
}
