using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace DataAccess
{
    // Helper call: a new parameter of a name and database type.
    internal static class SingletonHolder0162
    {
        public static SqlParameter Create(string name, SqlDbType type) => new SqlParameter(name, type);
        public static SqlParameter Invoke(string name, SqlDbType type) => new SqlParameter(name, type);
    }
}
