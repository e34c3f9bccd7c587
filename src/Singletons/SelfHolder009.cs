namespace Singletons
{
    /// <summary>
    /// A user's full name (DBConnect.Get_UserFullName).
    /// </summary>
    internal static partial class SelfHolder009
    {
        public static string Invoke(TelvoLio.DBConnect db, string userName) { return db.Get_UserFullName(userName); }
    }
}
