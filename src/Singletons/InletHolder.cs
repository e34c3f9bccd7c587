using System;
using System.Data;
using System.Data.SqlClient;

namespace Singletons
{
    /// <summary>
    /// The command an adapter selects with.
    /// </summary>
    internal static class InletHolder
    {
        public static SqlCommand Call(SqlDataAdapter adapter)
        {
            return adapter.SelectCommand;
        }
    }
}
