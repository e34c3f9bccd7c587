using System.Data;

namespace TelvoLio.Dispositions
{
    // Helper call: a named setting's rows (DBConnect.GetSettingsInfo).
    internal static partial class InstanceHolder117
    {
        public static DataTable Invoke(DBConnect db, string setting) => db.GetSettingsInfo(setting);
    }
}
