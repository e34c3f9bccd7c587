using System;
using System.Data;
using DevComponents.DotNetBar.SuperGrid;

namespace TelvoLio.NFA
{
    // Helper call: binds a table to a grid panel.
    internal static class SingletonHolder1002
    {
        public static void Invoke(GridPanel panel, DataTable table) => panel.DataSource = table;
    }
}
