namespace Singletons
{
    // Helper call: a user's numeric setting.
    internal static partial class InstanceHolder48
    {
        public static int Invoke(TelvoLio.DataAccess dataAccess, int userId, string setting) => dataAccess.GetUserSettingNumeric(userId, setting);
    }
}
