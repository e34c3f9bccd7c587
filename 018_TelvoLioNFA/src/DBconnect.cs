using System;

namespace TelvoLio.NFA
{
    /// <summary>
    /// Database version check of the eForm 4 window: a message when the database does not match
    /// the program's version. How the version is read is not known from its callers, so it says so
    /// when called.
    /// </summary>
    internal static class DBconnect
    {
        public static string CheckDBMSVersionWithMessage(DBConnect database, string productVersion, string module)
        {
            throw new NotSupportedException("DBconnect.CheckDBMSVersionWithMessage: how the version is read is not known from its callers");
        }
    }
}
