// The classes the backup settings window and its configuration (BackupSync) call that stand in no folder, written
// from their callers and the program's own settings, connection and backup service.
using System;
using System.ComponentModel;
using System.Data.SqlClient;
using System.IO;
using System.Runtime.InteropServices;
using System.Security.Principal;

namespace TelvoLio.BackupSet
{
    /// <summary>The database the backups are taken of: the program's server connection.</summary>
    public sealed class DBSetting
    {
        public static DBSetting Default { get; } = new DBSetting();

        /// <summary>The server (and instance) the program's database runs on.</summary>
        public string DBPath
        {
            get { return DB.BuildConnectionString().DataSource; }
        }

        /// <summary>The program's catalog; "telvolio" when the connection names none.</summary>
        public string DBInitialCatalog
        {
            get
            {
                string catalog = DB.BuildConnectionString().InitialCatalog;
                return string.IsNullOrEmpty(catalog) ? "telvolio" : catalog;
            }
        }
    }

    internal static class DB
    {
        public static SqlConnectionStringBuilder BuildConnectionString()
        {
            return new SqlConnectionStringBuilder(SecretProvider.GetLocalSqlServerString());
        }
    }

    internal static class AppConfig
    {
        /// <summary>The folder below the program's data folder the local backups are kept in.</summary>
        public static string LocalBackupPath
        {
            get { return Path.Combine(Global._dataRootPath ?? AppDomain.CurrentDomain.BaseDirectory, "Backup"); }
        }
    }

    /// <summary>The backup configuration's settings (the settings table).</summary>
    internal static class InHouse
    {
        internal static class Common
        {
            public static string GetSetting(DBConnect db, string name)
            {
                return db.GetSetting(name);
            }

            public static string GetSetting(DBConnect db, string name, string defaultValue)
            {
                return db.GetSetting(name, defaultValue);
            }

            public static bool SaveSetting(DBConnect db, string name, string value)
            {
                return db.SaveSetting(name, value);
            }
        }
    }

    internal static class BackupSetUp
    {
        /// <summary>Stores the configuration the window filled in.</summary>
        public static void UpdateBackupSetting(BackupSync config)
        {
            config.DoSave();
        }
    }

    /// <summary>Runs the code between its creation and Dispose as the given Windows account (LogonUser).</summary>
    internal sealed class Impersonator : IDisposable
    {
        private const int LOGON32_LOGON_NEW_CREDENTIALS = 9;
        private const int LOGON32_PROVIDER_WINNT50 = 3;

        private readonly WindowsImpersonationContext context;
        private readonly IntPtr token;

        [DllImport("advapi32.dll", SetLastError = true, CharSet = CharSet.Unicode)]
        private static extern bool LogonUser(string userName, string domain, string password, int logonType, int logonProvider, out IntPtr token);

        [DllImport("kernel32.dll", SetLastError = true)]
        private static extern bool CloseHandle(IntPtr handle);

        public Impersonator(string userName, string domain, string password)
        {
            if (!LogonUser(userName, domain, password, LOGON32_LOGON_NEW_CREDENTIALS, LOGON32_PROVIDER_WINNT50, out token))
            {
                throw new Win32Exception(Marshal.GetLastWin32Error());
            }
            context = WindowsIdentity.Impersonate(token);
        }

        public void Dispose()
        {
            context.Undo();
            CloseHandle(token);
        }
    }

    /// <summary>The backup service switch's settings steps (DataAccess settings) and the service itself.</summary>
    internal static class Conversion
    {
        /// <summary>Makes sure the setting exists (created with the value when it does not).</summary>
        public static string TryCastProperty(DataAccess data, string name, string value, bool create)
        {
            return data.GetSetting(name, value, create);
        }
    }

    internal static class Statics
    {
        internal static class StrProcessFunctions
        {
            public static void ProcessUpdate(DataAccess data, string name, string value)
            {
                data.UpdateSetting(name, value);
            }

            /// <summary>True when the setting reads "True" (created as "False" when asked and missing).</summary>
            public static bool ProcessBoolUseSettingValue_ON(DataAccess data, string name, bool create)
            {
                bool value;
                return bool.TryParse(data.GetSetting(name, "False", create), out value) && value;
            }
        }

        internal static class ProcessDataAccess
        {
            /// <summary>Starts (or stops) the program's backup service and records its state for the session.</summary>
            public static void StartProgram(bool start)
            {
                Global._BackupService = start;
                using (System.ServiceProcess.ServiceController service = Backups.FFLService.GetService())
                {
                    if (start)
                    {
                        Backups.FFLService.PokeService(service);
                    }
                    else if (service.Status == System.ServiceProcess.ServiceControllerStatus.Running)
                    {
                        service.Stop();
                    }
                }
            }
        }
    }

    internal static class ProcessFunctions
    {
        /// <summary>Runs a settings statement.</summary>
        public static void ProcessUpdateSettings(DataAccess data, string statement)
        {
            data.DoQuery(statement);
        }
    }
}

namespace TelvoLio.Core
{
    /// <summary>The signed-in user's rights the backup schedule tab asks for.</summary>
    public static class CurrentUser
    {
        /// <summary>The session runs in administrator mode.</summary>
        public static bool IsAdmin
        {
            get { return Global._AdminMode; }
        }

        /// <summary>The signed-in user's row marks an administrator (Globals.IsOwner).</summary>
        public static bool IsOwner
        {
            get { return Globals.IsOwner; }
        }
    }
}
