using System;

namespace Singletons
{
    /// <summary>
    /// Stores an application setting (DBConnect.SaveSetting). Written from the callers in 005 (core005b).
    /// </summary>
    internal static partial class SingletonHolder0733
    {
        public static bool Invoke(TelvoLio.DBConnect db, string name, string value) { return db.SaveSetting(name, value); }
    }
}
