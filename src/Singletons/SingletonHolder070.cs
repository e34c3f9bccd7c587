namespace Singletons
{
    // Helper call: a user's setting.
    internal static partial class SingletonHolder070
    {
        public static string Invoke(TelvoLio.DataAccess dataAccess, int userId, string setting) => dataAccess.GetUserSetting(userId, setting);
    }
}
