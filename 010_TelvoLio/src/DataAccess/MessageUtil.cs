using System;
using System.Data;
using System.Data.SqlClient;

namespace DataAccess
{
    // Helper call: writes an error to the manufacturing event log (DatabaseGateway.WriteEventLog).
    internal static class MessageUtil
    {
        public static void DisplayError(string message, string source, int eventId) => DatabaseGateway.WriteEventLog(message, source, eventId);
    }
}
