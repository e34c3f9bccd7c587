using System;
using System.Data;
using System.Data.SqlClient;

namespace DataAccess
{
    // Helper call: writes a connection error to the manufacturing event log (DatabaseGateway.WriteEventLog).
    internal static class ErrorLogger2
    {
        public static void Invoke(string message) => DatabaseGateway.WriteEventLog(message, "DataConnection", 0);
    }
}
