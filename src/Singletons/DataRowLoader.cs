namespace Singletons
{
    /// <summary>
    /// The user's data (DBConnect.GetUserInfo).
    /// </summary>
    internal static partial class DataRowLoader
    {
        public static System.Collections.Generic.List<string>[] Invoke(TelvoLio.DBConnect db, int userId) { return db.GetUserInfo(userId); }
    }
}
