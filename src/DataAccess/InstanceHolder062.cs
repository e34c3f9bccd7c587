using System;
using System.Data;
using System.Windows.Forms;

namespace DataAccess
{
    // Helper call: the rows of a grid.
    internal static class InstanceHolder062
    {
        public static DataGridViewRowCollection Invoke(DataGridView grid) => grid.Rows;
    }
}
