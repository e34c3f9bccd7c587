namespace Singletons
{
    /// <summary>
    /// Updates a user (DBConnect.UpdateUserData).
    /// </summary>
    internal static partial class InstanceHolder088
    {
        public static bool Invoke(TelvoLio.DBConnect db, int userId, string password, string fullName, string title) { return db.UpdateUserData(userId, password, fullName, title); }
    }
}
