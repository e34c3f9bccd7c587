using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;
using TelvoLio.Models;

namespace TelvoLio.Classes.Cache
{
    /// <summary>The store's licence row the WA pistol sales window is opened with (written from its caller).</summary>
    public static class OwnerFFLInfo
    {
        public static class StoreInfoClass
        {
            /// <summary>The store's licence row handed over last; null before any.</summary>
            public static DataTable Info { get; private set; }

            /// <summary>Keeps the store's licence row for the window's later reads and returns it.</summary>
            public static DataTable ReturnInfo(DataTable storeInfo)
            {
                Info = storeInfo;
                return storeInfo;
            }
        }
    }
}

namespace TelvoLio.Classes
{
    /// <summary>The user whose features the state windows check (written from the WA pistol sales window).</summary>
    public static class GlobalFeatures
    {
        /// <summary>The user last checked; 0 before any.</summary>
        public static int UserId { get; private set; }

        /// <summary>Records the user the window's features are checked for.</summary>
        public static void FunctionChecker(int userId)
        {
            UserId = userId;
        }
    }

    /// <summary>The optional features of the program, as application settings.</summary>
    public static class ApplicationFeatures
    {
        /// <summary>True when the EZCheck page is turned on (the EZCHECK application setting).</summary>
        public static bool Find_EZCheck()
        {
            return Utility.ExtensionMethods.ConvertToBool(Utility.CommonFunctions.AppSetting("EZCHECK"));
        }
    }
}

namespace TelvoLio
{
    /// <summary>
    /// The Levenshtein edit distance (insertions, deletions and substitutions, each counting one) between two texts,
    /// under the names the pistol and disposition windows call it by. A null text counts as empty.
    /// </summary>
    public sealed class Levenshtein : IDisposable
    {
        public int Compare(string source, string target) => Distance(source, target);

        public int Compute(string source, string target) => Distance(source, target);

        public int iDistance(string source, string target) => Distance(source, target);

        public static int Distance(string source, string target)
        {
            source = source ?? string.Empty;
            target = target ?? string.Empty;
            int[] previous = new int[target.Length + 1];
            int[] current = new int[target.Length + 1];
            for (int j = 0; j <= target.Length; j++)
            {
                previous[j] = j;
            }
            for (int i = 1; i <= source.Length; i++)
            {
                current[0] = i;
                for (int j = 1; j <= target.Length; j++)
                {
                    int cost = source[i - 1] == target[j - 1] ? 0 : 1;
                    current[j] = Math.Min(Math.Min(current[j - 1] + 1, previous[j] + 1), previous[j - 1] + cost);
                }
                int[] swap = previous;
                previous = current;
                current = swap;
            }
            return previous[target.Length];
        }

        public void Dispose()
        {
        }
    }
}

namespace TelvoLio.LEEP
{
    /// <summary>Opens the EZCheck authorization page in the window's browser.</summary>
    internal static class ChekGuard
    {
        public static void Load(WebBrowser browser, Uri page)
        {
            browser.Navigate(page);
        }
    }

    /// <summary>The service settings the WA pistol sales window reads.</summary>
    internal static class Services
    {
        internal static class ApplicationSettings
        {
            /// <summary>The EZCheck authorization page (the EZCHEK_AUTHORIZATION_URL application setting; the maker's address is not in the project).</summary>
            public static string EZCHEK_AUTHORIZATION_URL => TelvoLio.Utility.CommonFunctions.AppSetting("EZCHEK_AUTHORIZATION_URL");
        }
    }

    /// <summary>The desktop alerts of the WA pistol sales window.</summary>
    internal static class Misc
    {
        public static TelvoLio.Alert CreateAlert(string text, long alertId, int seconds, int delay, eDesktopAlertColor color, eAlertPosition position)
        {
            return new TelvoLio.Alert(text, alertId, seconds, delay, color, position);
        }
    }

    /// <summary>The status rows the WA pistol sales window lists.</summary>
    internal static class f4473StatusLog
    {
        /// <summary>The 4473 status rows with this status code (as the other state windows list them).</summary>
        public static List<Status_Model> retrieveFormPistolResults(DataAccess data, int status)
        {
            return Backgrounds.Services.ckOut_Waiting(data, status);
        }
    }

    /// <summary>The signed-in user's values the state windows pass on to their updates.</summary>
    internal static class modUtility
    {
        internal sealed class UserParameters
        {
            /// <summary>The signed-in user's name (Global._UserName).</summary>
            public string GeneralUser { get; set; }

            public int UserId { get; set; }
        }

        public static UserParameters GetUserParameters()
        {
            return new UserParameters { GeneralUser = Global._UserName, UserId = Global._user_id };
        }
    }

    /// <summary>The session's settings the WA pistol sales window reads.</summary>
    internal static class SessionSettings
    {
        /// <summary>The log level (the LOGLEVEL application setting); at "verbose" the window's grid does not reload.</summary>
        public static string LogLevel => TelvoLio.Utility.CommonFunctions.AppSetting("LOGLEVEL");
    }
}
