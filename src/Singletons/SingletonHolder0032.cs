namespace Singletons
{
    // Helper call: stores a user's setting.
    internal static partial class SingletonHolder0032
    {
        public static void Invoke(TelvoLio.DataAccess dataAccess, int userId, string setting, string value) => dataAccess.UpdateUserSetting(userId, setting, value);
    }
}
