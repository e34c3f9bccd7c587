namespace TelvoLio.Dispositions
{
    // Helper call: a yes/no setting of the program (DBConnect.GetSettingsBool).
    internal static partial class InstanceHolder0043
    {
        public static bool Invoke(DBConnect db, string setting) => db.GetSettingsBool(setting);
    }
}
