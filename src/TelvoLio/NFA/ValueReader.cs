using System;

namespace TelvoLio.NFA
{
    // Helper call: a stored setting's value (DBConnect.GetSetting).
    internal static class ValueReader
    {
        public static string Invoke(DBConnect database, string settingName) => database.GetSetting(settingName);
    }
}
