using System;

namespace Singletons
{
    /// <summary>
    /// An application setting (DBConnect.GetSetting: created with the default when create is set).
    /// </summary>
    internal static partial class InstanceHolder804
    {
        public static string Invoke(TelvoLio.DBConnect db, string name, string defaultValue, bool create) { return db.GetSetting(name, defaultValue, create); }
    }
}
