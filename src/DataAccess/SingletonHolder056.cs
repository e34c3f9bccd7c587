using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace DataAccess
{
    // Helper call: the value at a column position of a row.
    internal static class SingletonHolder056
    {
        public static object Invoke(DataRow row, int columnIndex) => row[columnIndex];
    }
}
