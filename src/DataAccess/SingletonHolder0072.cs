using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace DataAccess
{
    // Helper call: sets a named field of a row.
    internal static class SingletonHolder0072
    {
        public static void Invoke(DataRow row, string column, object value) => row[column] = value;
    }
}
