using System;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Drawing;
using System.Net;
using System.Windows.Forms;

namespace TelvoLio
{
    /// <summary>
    /// The session values the main window sets and reads while it loads (written from its callers). Where Global
    /// holds the same value under its own name (machine, user, store, database state), these read and write it there.
    /// </summary>
    public static partial class Globals
    {
        /// <summary>True when the database server is another machine (this one is a network client).</summary>
        public static bool IsNetworkInstall
        {
            get
            {
                string host = new SqlConnectionStringBuilder(SecretProvider.GetLocalSqlServerString()).DataSource.Split(',')[0].Split('\\')[0].Trim();
                return !(host == "." || host == "(local)" || host.Equals("localhost", StringComparison.OrdinalIgnoreCase)
                    || host.Equals(Environment.MachineName, StringComparison.OrdinalIgnoreCase) || IPAddress.TryParse(host, out IPAddress address) && IPAddress.IsLoopback(address));
            }
        }

        /// <summary>Whether the database answered (Global._DBOK).</summary>
        public static bool IsDatabaseAvailable
        {
            get { return Global._DBOK; }
        }

        /// <summary>The id the machine's settings are kept under (Global._machine_id).</summary>
        public static string CompanyId
        {
            get { return Global._machine_id; }
        }

        public static string MachineName { get; set; }

        public static string StartupOption { get; set; }

        public static bool LoginRequired { get; set; }

        /// <summary>The signed-in user (Global._user_id).</summary>
        public static int UserId
        {
            get { return Global._user_id; }
            set { Global._user_id = value; }
        }

        public static int SessionId { get; set; }

        public static int CurrentSession
        {
            get { return SessionId; }
        }

        public static int LastNoticeSession { get; set; }

        public static string WorkstationName
        {
            get { return Environment.MachineName; }
        }

        /// <summary>The signed-in user's row (Global._UserInfoDT).</summary>
        public static DataTable CurrentUser
        {
            get { return Global._UserInfoDT; }
        }

        /// <summary>True when the signed-in user's row marks an administrator (users.admin).</summary>
        public static bool IsOwner
        {
            get
            {
                DataTable user = Global._UserInfoDT;
                return user != null && user.Rows.Count > 0 && user.Columns.Contains("admin") && !user.Rows[0].IsNull("admin") && Convert.ToBoolean(user.Rows[0]["admin"]);
            }
        }

        /// <summary>The store's licence rows (Global._StoreInfoDT), as SelfHolder110.GetLicenseTable reads them.</summary>
        public static DataTable LicenseTable
        {
            get { return Global._StoreInfoDT; }
        }

        /// <summary>The store's licence rows (Global._StoreInfoDT): the dated NFA reports open only while the store is set up.</summary>
        public static DataTable pendingCommitmentsData
        {
            get { return Global._StoreInfoDT; }
        }

        public static bool FeatureEnabled { get; set; }

        public static bool UseSharedOptions { get; set; }

        public static bool ShowDatabaseTools { get; set; }

        public static bool ShowNotices { get; set; }

        public static Rectangle WindowBounds { get; set; }

        /// <summary>The program's data folder (Global._dataRootPath).</summary>
        public static string DatabasePath
        {
            get { return Global._dataRootPath; }
        }

        /// <summary>The program's SQL Server connection string.</summary>
        public static string dataConnectionStr
        {
            get { return SecretProvider.GetLocalSqlServerString(); }
        }

        /// <summary>True while a Windows script host (wscript or cscript) runs.</summary>
        public static bool ScriptRunning()
        {
            return Process.GetProcessesByName("wscript").Length > 0 || Process.GetProcessesByName("cscript").Length > 0;
        }

        public static void DanMessageBox(string text, string caption)
        {
            MessageBox.Show(text, caption);
        }
    }
}
