namespace TelvoLio.Dispositions
{
    // Helper call: a setting of the program, created with the given value when asked (DBConnect.GetSetting).
    internal static partial class DuneHarbor
    {
        public static string Invoke(DBConnect db, string setting, string value, bool create) => db.GetSetting(setting, value, create);
    }
}
