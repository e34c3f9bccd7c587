using System;

namespace TelvoLio.Dispositions
{
    /// <summary>The history entries of the FFL disposition window's transfer reports (firearms_history: record, action, date, user).</summary>
    internal static class ProgressReporter
    {
        public static void Log(DBConnect db, int recordId, string action, int userId, DateTime date)
        {
            db.ExecuteWithValues("INSERT INTO dbo.[firearms_history] ([acquire_ellavan_id], [action], [created_date], [user_id]) VALUES (@recordId, @action, @date, @userId)",
                new { recordId, action, date, userId });
        }
    }
}
