namespace TelvoLio.Dispositions
{
    // Helper call: saves a setting of the program in its section (DBConnect.SaveSetting).
    internal static partial class Holder072
    {
        public static bool Invoke(DBConnect db, string setting, string value, string section) => db.SaveSetting(setting, value, section);
    }
}
