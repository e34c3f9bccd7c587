using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace DataAccess
{
    // Helper call: names a table.
    internal static class SingletonHolder58
    {
        public static void Invoke(DataTable table, string name) => table.TableName = name;
        public static void Apply(DataTable table, string name) => table.TableName = name;
        public static void Call(DataTable table, string name) => table.TableName = name;
    }
}
