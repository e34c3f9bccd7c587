using System;

namespace TelvoLio.NFA
{
    /// <summary>
    /// Records that a user opened the eForm 4 window.
    /// </summary>
    internal static class FormLog
    {
        public static void LogBrowse(int user_id)
        {
            ErrorLogger.AddtoLog("eForm 4 opened by user " + user_id);
        }
    }
}
