using System.Data;

namespace TelvoLio.Utility
{
    /// <summary>
    /// The signed-in user of the manufacturing windows: the id and the user's row of the users
    /// table, read when a window opens for that user.
    /// </summary>
    public static class Session
    {
        /// <summary>The id of the signed-in user.</summary>
        public static int UserId { get; private set; }

        /// <summary>The user's row of the users table (a DataRow), or null when no row has the id.</summary>
        public static object User { get; private set; }

        /// <summary>Reads the user's row and keeps it with the id.</summary>
        public static void UpdateSessionInfo(int userId)
        {
            UserId = userId;
            DataTable users = new DBConnect().Select("SELECT * FROM users WHERE id = @para_int_1", userId, 0, "", "", "", false);
            User = users.Rows.Count > 0 ? users.Rows[0] : null;
        }
    }
}
