using System;

namespace Singletons
{
    /// <summary>
    /// An application setting (DBConnect.GetSetting: created with the default when create is set). Written from the callers in 005 (core005b).
    /// </summary>
    internal static partial class InstanceHolder804
    {
        public static string Invoke(TelvoLio.DBConnect db, string name, string defaultValue, bool create) { return db.GetSetting(name, defaultValue, create); }
    }
}
