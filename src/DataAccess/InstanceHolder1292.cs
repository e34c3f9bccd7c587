using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace DataAccess
{
    // Helper call: writes an entry to the manufacturing application event log (SqlDataAccess.WriteEventLog).
    internal static class InstanceHolder1292
    {
        public static void Log(string message, string username, int lineNumber) => SqlDataAccess.WriteEventLog(message, username, lineNumber);
    }
}
