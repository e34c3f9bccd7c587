using System;
using System.Data;
using System.Data.SqlClient;

namespace Singletons
{
    /// <summary>
    /// The parameters of a command.
    /// </summary>
    internal static class InstanceHolder148
    {
        public static SqlParameterCollection Call(SqlCommand command)
        {
            return command.Parameters;
        }
    }
}
