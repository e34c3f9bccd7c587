using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace DataAccess
{
    // Helper call: the row at an index of a row collection.
    internal static class SingletonHolder0282
    {
        public static DataRow Invoke(DataRowCollection rows, int index) => rows[index];
        public static DataRow Call(DataRowCollection rows, int index) => rows[index];
        public static DataRow GetRow(DataRowCollection rows, int index) => rows[index];
        public static DataRow Row(DataRowCollection rows, int index) => rows[index];
    }
}
