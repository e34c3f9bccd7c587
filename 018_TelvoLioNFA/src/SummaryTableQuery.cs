using System;
using System.Data;

namespace TelvoLio.NFA
{
    // Helper call: the eForm 4 summary table of a request. Its query is not known from its callers, so it says so when called.
    internal static class SummaryTableQuery
    {
        public static DataTable Invoke(DBConnect database, string key) => throw new NotSupportedException("helper call SummaryTableQuery.Invoke: its query is not known from its callers");
    }
}
