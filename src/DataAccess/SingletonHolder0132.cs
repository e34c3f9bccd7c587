using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace DataAccess
{
    // Helper call: a new row with the columns of a table (not yet added to it).
    internal static class SingletonHolder0132
    {
        public static DataRow Invoke(DataTable table) => table.NewRow();
    }
}
