using System;
using System.Data;
using DevComponents.DotNetBar.Controls;

namespace TelvoLio.NFA
{
    // Helper call: shows a table in a grid.
    internal static class DataModify
    {
        public static void SetDataGridViewX(DataGridViewX grid, DataTable table) => grid.DataSource = table;
    }
}
