using System;
using System.Data;

namespace TelvoLio.Core.UI
{
    /// <summary>
    /// The connection to the maker's online data service, from which the main window copies the shared tables
    /// (messages, categories, types, calibers, print forms) into the local database and checks for news. That service
    /// and its address are not shipped and cannot be reached: there is no connection string, the news check answers
    /// false, and reading or copying a table fails as an unreachable service does.
    /// </summary>
    public class DataQueryBuilder : IDisposable
    {
        public string GetConnectionString()
        {
            return string.Empty;
        }

        public bool Check()
        {
            return false;
        }

        public void CopyTable(string table, int id, string filter)
        {
            throw Unreachable(table);
        }

        public DataTable GetDataTable(string query, bool purgeEmpty, int para_int_1, int para_int_2, string para_string_1, string para_string_2, string para_string_3)
        {
            throw Unreachable(query);
        }

        public void Dispose()
        {
        }

        private static Exception Unreachable(string what)
        {
            return new System.Net.WebException("The maker's data service is not available (" + what + ").", System.Net.WebExceptionStatus.ConnectFailure);
        }
    }

    /// <summary>Registers the windows the background jobs report to (the main window, when it loads).</summary>
    public static class FormRegistrar
    {
        private static readonly System.Collections.Generic.List<System.Windows.Forms.Form> forms = new System.Collections.Generic.List<System.Windows.Forms.Form>();

        public static void Register(System.Windows.Forms.Form form)
        {
            if (!forms.Contains(form))
            {
                forms.Add(form);
                form.FormClosed += (sender, e) => forms.Remove(form);
            }
        }
    }

    /// <summary>Installation facts the status buttons read.</summary>
    public static class InstallationSetting
    {
        /// <summary>Set when the companion program was uninstalled; its visit counter is then left as it is.</summary>
        public static bool isRBHUninstalled { get; set; }

        /// <summary>Support mode: the session's debug mode (ApplicationConfiguration.DebugMode), in which the maintenance tab shows.</summary>
        public static bool IsSupportMode()
        {
            return ApplicationConfiguration.Instance.DebugMode;
        }
    }
}
