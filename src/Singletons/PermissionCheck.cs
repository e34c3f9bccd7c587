namespace Singletons
{
    /// <summary>
    /// Whether a switch of the settings is on (DataAccess.GetSettingBool).
    /// </summary>
    internal static partial class PermissionCheck
    {
        public static bool Invoke(TelvoLio.DataAccess dataAccess, string setting) { return dataAccess.GetSettingBool(setting); }
    }
}
