using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace DataAccess
{
    // Helper call: the columns of a grid.
    internal static class InstanceHolder135
    {
        public static DataGridViewColumnCollection Invoke(DataGridView grid) => grid.Columns;
    }
}
