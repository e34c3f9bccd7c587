using System;
using System.Data;
using System.Data.SqlClient;
using System.Runtime.CompilerServices;

namespace DataAccess
{
    // Helper call: writes an error to the manufacturing application event log.
    internal static class SingletonHolder43
    {
        public static void Write(string message) => SqlDataAccess.WriteEventLog(message, Queries.TransactionCheckAndIssue, 0);
    }
}
