using System;

namespace Singletons
{
    /// <summary>
    /// Stores an application setting (DBConnect.SaveSetting).
    /// </summary>
    internal static partial class SettingWriter
    {
        public static void Invoke(TelvoLio.DBConnect db, string name, string value) { db.SaveSetting(name, value); }
        public static void Invoke(TelvoLio.DBConnect db, int userId, int moduleId) { db.Insert_Permission(userId, moduleId); }
    }
}
