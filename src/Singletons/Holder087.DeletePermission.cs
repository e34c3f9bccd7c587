namespace Singletons
{
    /// <summary>
    /// Takes a module from a user (DBConnect.Delete_Permission).
    /// </summary>
    internal static partial class Holder087
    {
        public static void Invoke(TelvoLio.DBConnect db, int userId, int moduleId) { db.Delete_Permission(userId, moduleId); }
    }
}
