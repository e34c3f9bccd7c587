using System;

namespace TelvoLio
{
    /// <summary>
    /// Writes lines to the program's error log, and turns database values into parameter values
    /// (DBNull and empty values become DBNull.Value).
    /// </summary>
    public static class Logger
    {
        /// <summary>The program's error log file.</summary>
        public static readonly string OutFile = System.IO.Path.Combine(ErrorLogger.LogFolder, ErrorLogger.LogFileName);

        /// <summary>Kind of the line: an error.</summary>
        public const string ERR = "ERROR";

        public static void Write(string message, string outFile, string kind)
        {
            ErrorLogger.AddtoLog(kind + ": " + message);
        }

        public static void LogError(string message, string source)
        {
            ErrorLogger.AddtoLog(source + ": " + message);
        }

        public static void Log(string message)
        {
            ErrorLogger.AddtoLog(message);
        }

        public static object ConvertObjectToInt(object value)
        {
            if (value == null || value == DBNull.Value || string.IsNullOrWhiteSpace(value.ToString()))
            {
                return DBNull.Value;
            }
            return Convert.ToInt32(value);
        }

        public static object ConvertObjectToDT(object value)
        {
            if (value == null || value == DBNull.Value || string.IsNullOrWhiteSpace(value.ToString()))
            {
                return DBNull.Value;
            }
            return Convert.ToDateTime(value);
        }
    }
}
