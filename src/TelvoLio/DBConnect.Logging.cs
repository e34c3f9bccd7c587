using System;
using System.Runtime.CompilerServices;

namespace TelvoLio
{
    /// <summary>
    /// Error logging of the database calls, and the null handling of their parameters.
    /// </summary>
    public partial class DBConnect
    {
        private static void GenerateLog(string message, string source, int eventId)
        {
            ErrorLog.Write(message, source, eventId);
        }

        private static void SaveErrToLog(string message, string source, LogType type)
        {
            ErrorLog.Write(message, source, (int)type);
        }

        public static void ReportException(string message, string source, int eventId)
        {
            ErrorLog.Write(message, source, eventId);
        }

        /// <summary>
        /// The error log of the NFA form calls: the error with the file and the calling method it
        /// came from. Nested in DBConnect, since TelvoLio.Tools names a namespace.
        /// </summary>
        private static class Tools
        {
            public static void LogToFileWithMethodName(string message, string fileName, [CallerMemberName] string methodName = "")
            {
                ErrorLogger.AddtoLog(fileName + " " + methodName + ": " + message);
            }
        }

        /// <summary>
        /// An id of 0 (none chosen) is sent as a database NULL.
        /// </summary>
        private static object IntToNull(int value)
        {
            return value == 0 ? DBNull.Value : value;
        }
    }
}
