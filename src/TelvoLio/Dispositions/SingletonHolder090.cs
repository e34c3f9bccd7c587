namespace TelvoLio.Dispositions
{
    // Helper call: writes a setting of the user (DBConnect.UpdateUserSetting).
    internal static partial class SingletonHolder090
    {
        public static void Invoke(DBConnect db, int userId, string setting, string value) => db.UpdateUserSetting(userId, setting, value);
    }
}
