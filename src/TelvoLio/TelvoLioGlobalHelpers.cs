using System;
using System.Configuration;
using System.IO;
using System.Security.Principal;

namespace TelvoLio
{
    /// <summary>
    /// Start-up helpers used by App.Shared.Launcher: the user-rights check, the connection string
    /// from the program's settings, and the administrator test.
    /// </summary>
    public static class TelvoLioGlobalHelpers
    {
        /// <summary>
        /// Name of the connection string entry in the program's configuration file: the setting
        /// Properties.Settings.telvolioConnectionString that SecretProvider (and so DBConnect)
        /// reads; DBWaiting writes the chosen server under the same name.
        /// </summary>
        public const string ConnectionStringName = "TelvoLio.Properties.Settings.telvolioConnectionString";

        /// <summary>
        /// True when the current user may write in the program's folder, where the launcher copies
        /// its support files.
        /// </summary>
        public static bool UserPermissionCheck()
        {
            string probe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, Guid.NewGuid().ToString("N") + ".tmp");
            try
            {
                File.WriteAllText(probe, string.Empty);
                File.Delete(probe);
                return true;
            }
            catch (UnauthorizedAccessException)
            {
                return false;
            }
            catch (IOException)
            {
                return false;
            }
        }

        /// <summary>
        /// The database connection string from the program's configuration file (connectionStrings
        /// section), read afresh on each call; the setting's default when the entry is missing.
        /// </summary>
        public static string returnConstring()
        {
            ConnectionStringSettings setting = ConfigurationManager.ConnectionStrings[ConnectionStringName];
            return setting == null ? SecretProvider.GetLocalSqlServerString() : setting.ConnectionString;
        }

        public static bool IsAdministrator()
        {
            using (WindowsIdentity identity = WindowsIdentity.GetCurrent())
            {
                return new WindowsPrincipal(identity).IsInRole(WindowsBuiltInRole.Administrator);
            }
        }
    }
}
