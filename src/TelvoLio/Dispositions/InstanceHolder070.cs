namespace TelvoLio.Dispositions
{
    // Helper call: a setting of the user, created with the default value when asked (DBConnect.GetUserSetting).
    internal static partial class InstanceHolder070
    {
        public static string Invoke(DBConnect db, int userId, string setting, string defaultValue, bool create) => db.GetUserSetting(userId, setting, defaultValue, create);
    }
}
