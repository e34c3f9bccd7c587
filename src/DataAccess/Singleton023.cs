using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace DataAccess
{
    // Helper call: the rows of a table.
    internal static class Singleton023
    {
        public static DataRowCollection Invoke(DataTable table) => table.Rows;
        public static DataRowCollection Call(DataTable table) => table.Rows;
        public static DataRowCollection Apply(DataTable table) => table.Rows;
        public static DataRowCollection GetRows(DataTable table) => table.Rows;
        public static DataRowCollection Rows(DataTable table) => table.Rows;
    }
}
