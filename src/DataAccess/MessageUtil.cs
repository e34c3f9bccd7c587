using System;
using System.Data;
using System.Data.SqlClient;

namespace DataAccess
{
    // Helper call: writes an error to the manufacturing event log (SqlDataAccess.WriteEventLog).
    internal static class MessageUtil
    {
        public static void DisplayError(string message, string source, int eventId) => SqlDataAccess.WriteEventLog(message, source, eventId);
    }
}
