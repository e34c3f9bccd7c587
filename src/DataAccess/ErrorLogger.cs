using System;
using System.Data;
using System.Windows.Forms;

namespace DataAccess
{
    // Helper call: writes an entry to the manufacturing event log (SqlDataAccess.WriteEventLog).
    internal static class ErrorLogger
    {
        public static void Invoke(string message, string source, int eventId) => SqlDataAccess.WriteEventLog(message, source, eventId);
        public static void Log(string message, string source, int eventId) => SqlDataAccess.WriteEventLog(message, source, eventId);
        public static void LogSiteError(string message, string source, int eventId) => SqlDataAccess.WriteEventLog(message, source, eventId);
        public static void ProcessError(string message, string source, int eventId) => SqlDataAccess.WriteEventLog(message, source, eventId);
        public static void Write(string message, string source, int eventId) => SqlDataAccess.WriteEventLog(message, source, eventId);
        public static void WriteLog(string message, string source, int eventId) => SqlDataAccess.WriteEventLog(message, source, eventId);
    }
}
