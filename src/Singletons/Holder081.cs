namespace Singletons
{
    /// <summary>
    /// Gives a user a module (DBConnect.Insert_Permission).
    /// </summary>
    internal static partial class Holder081
    {
        public static void Invoke(TelvoLio.DBConnect db, int userId, int moduleId) { db.Insert_Permission(userId, moduleId); }
    }
}
