using System;
using System.Data;
using System.Data.SqlClient;

namespace DataAccess
{
    // Helper call: writes a connection error to the manufacturing event log (SqlDataAccess.WriteEventLog).
    internal static class ErrorLogger2
    {
        public static void Invoke(string message) => SqlDataAccess.WriteEventLog(message, "DataConnection", 0);
    }
}
