using System;

namespace DataAccess
{
    internal sealed partial class SqlDataAccess
    {
        // The error log of the bulk upload and invoice statements: the manufacturing application
        // event log, under the given name and line, or the default log source when none is given.
        private static void LogProcessErrorMsg(string message) => WriteEventLog(message, Queries.TransactionCheckAndIssue, 0);

        private static void LogProcessErrorMsg(string message, string username, int lineNumber) => WriteEventLog(message, username, lineNumber);
    }
}
