namespace Singletons
{
    /// <summary>
    /// Adds a user (DBConnect.InsertUserData).
    /// </summary>
    internal static partial class SingletonHolder0114
    {
        public static bool Invoke(TelvoLio.DBConnect db, string userName, string password, string fullName, string title) { return db.InsertUserData(userName, password, fullName, title); }
    }
}
