using System;
using System.Data;

namespace TelvoLio.NFA
{
    /// <summary>
    /// Database version check of the eForm 4 window: a message when the database's latest release (the
    /// Versions table) is not the program's version; empty when they match or the database records none.
    /// </summary>
    internal static class DBconnect
    {
        public static string CheckDBMSVersionWithMessage(DBConnect database, string productVersion, string module)
        {
            DataTable versions = database.Select("SELECT TOP 1 Version FROM Versions ORDER BY DateReleased DESC", 0, 0, "", "", "", false);
            if (versions.Rows.Count == 0 || Convert.IsDBNull(versions.Rows[0][0]))
            {
                return string.Empty;
            }
            string databaseVersion = Convert.ToString(versions.Rows[0][0]).Trim();
            return databaseVersion == productVersion ? string.Empty : module + " database version " + databaseVersion + " does not match program version " + productVersion + ".";
        }
    }
}
