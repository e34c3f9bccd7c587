using System;
using System.Data;
using System.Data.SqlClient;

namespace Singletons
{
    /// <summary>
    /// Sets the command an adapter selects with.
    /// </summary>
    internal static class AdapterCommandSetter
    {
        public static void Call(SqlDataAdapter adapter, SqlCommand command)
        {
            adapter.SelectCommand = command;
        }
    }
}
