using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;

namespace DataAccess
{
    // Helper call: the selected rows of a grid.
    internal static class SingletonHolder125
    {
        public static DataGridViewSelectedRowCollection Invoke(DataGridView grid) => grid.SelectedRows;
        public static DataGridViewSelectedRowCollection Run(DataGridView grid) => grid.SelectedRows;
        public static DataGridViewSelectedRowCollection GetSelectedRows(DataGridView grid) => grid.SelectedRows;
    }
}
