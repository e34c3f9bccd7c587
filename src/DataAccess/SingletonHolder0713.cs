using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace DataAccess
{
    // Helper call: the named parameter of a parameter collection.
    internal static class SingletonHolder0713
    {
        public static SqlParameter Invoke(SqlParameterCollection parameters, string name) => parameters[name];
    }
}
