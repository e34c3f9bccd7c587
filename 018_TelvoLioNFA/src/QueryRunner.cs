using System;

namespace TelvoLio.NFA
{
    // Helper call: the statement run for a request before its eForm pages are filled. Its query is not known from its callers, so it says so when called.
    internal static class QueryRunner
    {
        public static void Invoke(DBConnect database, string key) => throw new NotSupportedException("helper call QueryRunner.Invoke: its query is not known from its callers");
    }
}
