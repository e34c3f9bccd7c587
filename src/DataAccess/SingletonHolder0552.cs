using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace DataAccess
{
    // Helper call: binds a grid to a table or view.
    internal static class SingletonHolder0552
    {
        public static void Invoke(DataGridView grid, object source) => grid.DataSource = source;
        public static void Bind(DataGridView grid, object source) => grid.DataSource = source;
    }
}
