using System;

namespace Singletons
{
    /// <summary>
    /// An application setting (DBConnect.GetSetting).
    /// </summary>
    internal static partial class InstanceHolder574
    {
        public static string Invoke(TelvoLio.DBConnect db, string name) { return db.GetSetting(name); }
        public static string Run(TelvoLio.DBConnect db, string name) { return db.GetSetting(name); }
    }
}
