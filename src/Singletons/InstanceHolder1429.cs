using System;
using System.Data;
using System.Data.SqlClient;

namespace Singletons
{
    /// <summary>
    /// Writes a database error, where it happened and its number, to the error log.
    /// </summary>
    internal static class InstanceHolder1429
    {
        public static void Invoke(string message, string source, int eventId)
        {
            TelvoLio.ErrorLog.Write(message, source, eventId);
        }

        public static void LogError(string message, string source, int eventId)
        {
            TelvoLio.ErrorLog.Write(message, source, eventId);
        }
    }
}
