using System;
using System.Data;
using System.Data.SqlClient;
using System.Runtime.CompilerServices;

namespace DataAccess
{
    // Helper call: writes an error to the manufacturing application event log (SqlDataAccess.WriteEventLog).
    internal static class MfgHelper
    {
        public static void ShowErrorMessage(string message, string username, int lineNumber) => SqlDataAccess.WriteEventLog(message, username, lineNumber);
    }
}
