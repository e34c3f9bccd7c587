using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace DataAccess
{
    // Helper call: the value of a named field of a row.
    internal static class RowFieldReader
    {
        public static object Invoke(DataRow row, string column) => row[column];
        public static object Call(DataRow row, string column) => row[column];
        public static object GetField(DataRow row, string column) => row[column];
        public static object Read(DataRow row, string column) => row[column];
    }
}
