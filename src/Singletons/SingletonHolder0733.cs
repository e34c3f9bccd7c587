using System;

namespace Singletons
{
    /// <summary>
    /// Stores an application setting (DBConnect.SaveSetting).
    /// </summary>
    internal static partial class SingletonHolder0733
    {
        public static bool Invoke(TelvoLio.DBConnect db, string name, string value) { return db.SaveSetting(name, value); }
    }
}
