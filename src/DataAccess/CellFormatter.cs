using System;
using System.Data;
using System.Windows.Forms;

namespace DataAccess
{
    // Helper call: the grid row at an index.
    internal static class CellFormatter
    {
        public static DataGridViewRow Invoke(DataGridViewRowCollection rows, int index) => rows[index];
    }
}
