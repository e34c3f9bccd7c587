using System;

namespace Singletons
{
    /// <summary>
    /// An application setting as a table (DBConnect.GetSettingsInfo). Written from the callers in 005 (core005b).
    /// </summary>
    internal static partial class SingletonHolder0525
    {
        public static System.Data.DataTable Invoke(TelvoLio.DBConnect db, string name) { return db.GetSettingsInfo(name); }
    }
}
