namespace TelvoLio.Utility
{
    public static partial class General
    {
        /// <summary>
        /// The signed-in user's role: Global.AdminRoleName when the users table marks the user an administrator
        /// (users.admin), else "User".
        /// </summary>
        public static string Role
        {
            get
            {
                using (DBConnect db = new DBConnect())
                {
                    return db.QueryValue<bool>("SELECT [admin] FROM dbo.[users] WHERE [id] = @id", new { id = Global._user_id }) ? Global.AdminRoleName : "User";
                }
            }
        }
    }
}
