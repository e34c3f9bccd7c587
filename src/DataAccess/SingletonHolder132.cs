using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace DataAccess
{
    // Helper call: the parameter collection of a command.
    internal static class SingletonHolder132
    {
        public static SqlParameterCollection Invoke(SqlCommand command) => command.Parameters;
    }
}
