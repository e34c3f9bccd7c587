namespace Singletons
{
    // Helper call: a stored setting by name.
    internal static partial class DataAccessReader
    {
        public static string Invoke(TelvoLio.DataAccess dataAccess, string name) => dataAccess.GetSettingByName(name);
    }
}
