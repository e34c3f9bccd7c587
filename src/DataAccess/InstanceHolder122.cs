using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace DataAccess
{
    // Helper call: sets the value of a command parameter.
    internal static class InstanceHolder122
    {
        public static void Invoke(SqlParameter parameter, object value) => parameter.Value = value;
    }
}
