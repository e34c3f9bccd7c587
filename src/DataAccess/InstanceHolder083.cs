using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace DataAccess
{
    // Helper call: removes every row of a table.
    internal static class InstanceHolder083
    {
        public static void Invoke(DataTable table) => table.Clear();
    }
}
