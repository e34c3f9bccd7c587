using TelvoLio.Properties;

namespace Singletons
{
    /// <summary>
    /// Helper call: the database connection string of the given settings, the one the program's
    /// other connections use (SecretProvider.GetLocalSqlServerString).
    /// </summary>
    internal static class InstanceHolder484
    {
        public static string GetConnectionString(Settings settings)
        {
            return settings.telvolioConnectionString;
        }
    }
}
