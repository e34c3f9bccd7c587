namespace Singletons
{
    // Helper call: a user's setting, stored with the given value first when it is missing and insert is set.
    internal static partial class SelfInstanceHolder052
    {
        public static string Invoke(TelvoLio.DataAccess dataAccess, int userId, string setting, string value, bool insert) => dataAccess.GetUserSetting(userId, setting, value, insert);
    }
}
