using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace DataAccess
{
    // Helper call: the number of rows in a row collection.
    internal static class SingletonHolder010
    {
        public static int Invoke(DataRowCollection rows) => rows.Count;
        public static int Call(DataRowCollection rows) => rows.Count;
        public static int Count(DataRowCollection rows) => rows.Count;
        public static int Apply(DataRowCollection rows) => rows.Count;
    }
}
