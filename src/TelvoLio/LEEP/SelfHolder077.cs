using System;
using System.Data;
using System.Windows.Forms;
using TelvoLio.Models;

namespace TelvoLio.LEEP
{
    // Helper call of the state check windows: the table's rows that match the filter (Select).
    internal static class SelfHolder077
    {
        public static DataRow[] Invoke(DataTable table, string filter) => table.Select(filter);
        public static DataRow[] Call(DataTable table, string filter) => table.Select(filter);
    }
}
