using TelvoLio.Properties;

namespace Singletons
{
    /// <summary>
    /// Helper call: the program's settings (SqlDatabase reads its connection string from them).
    /// </summary>
    internal static class SelfHolder094
    {
        public static Settings GetSettings()
        {
            return Settings.Default;
        }
    }
}
