namespace Singletons
{
    /// <summary>
    /// Changes a user's status (DBConnect.ChangeUserStatus).
    /// </summary>
    internal static partial class InstanceHolder0602
    {
        public static bool Invoke(TelvoLio.DBConnect db, int userId, int mode) { return db.ChangeUserStatus(userId, mode); }
    }
}
