using System;

namespace Singletons
{
    /// <summary>
    /// An application setting as a table (DBConnect.GetSettingsInfo).
    /// </summary>
    internal static partial class SingletonHolder0525
    {
        public static System.Data.DataTable Invoke(TelvoLio.DBConnect db, string name) { return db.GetSettingsInfo(name); }
    }
}
