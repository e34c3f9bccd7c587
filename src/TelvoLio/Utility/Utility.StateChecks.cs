using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Dapper;
using DevComponents.DotNetBar.Controls;
using TelvoLio.Controls;
using TelvoLio.LEEP;
using TelvoLio.Models;
using TelvoLio.WebHelp;

namespace TelvoLio.Utility
{
    /// <summary>The user a state check window is opened for (TelvoLio.Core.C.SecurityC.userId).</summary>
    public static class Visual
    {
        public static void Update_UserInfo(int userId)
        {
            TelvoLio.Core.C.SecurityC.userId = userId;
        }
    }
}

namespace TelvoLio.LEEP
{
    /// <summary>
    /// Helpers the state check windows call as Utility.* (written from their callers): the alerts and proceed-date
    /// switch of the Government Entity window, and the classes the Health Organization window reaches through it.
    /// </summary>
    internal static partial class Utility
    {
        public static Alert CreateDisplayAlert(string text, long alertId, int seconds, int delay, eDesktopAlertColor color, eAlertPosition position)
            => new Alert(text, alertId, seconds, delay, color, position);

        public static void ShowDisplayAlert(Alert alert) => alert.Show();

        /// <summary>True when the store records a proceed date with each check (Global.UseProceedDate).</summary>
        public static bool PromptForProceedDate() => Global.UseProceedDate;

        public static class NICSProceed
        {
            /// <summary>Sets the refresh countdown up for the user and starts it.</summary>
            public static void ProceedTimeTimer(TimerControl control, int userId)
            {
                control.SetUser(userId);
                control.Start();
            }

            /// <summary>Sets the countdown to the given seconds.</summary>
            public static void UpdateProceedTimer(TimerControl control, int seconds)
            {
                control.Interval = seconds;
            }
        }

        public static class TimerManager
        {
            public static void Restart(TimerControl control)
            {
                control.Start();
            }
        }

        /// <summary>The 4473 status rows (table Status) the window lists.</summary>
        public static class NicsUtility
        {
            private static readonly Dictionary<int, List<Status_Model>> fetched = new Dictionary<int, List<Status_Model>>();

            /// <summary>Forgets the status rows read for the user so far.</summary>
            public static void ResetNICSStatusList(int userId)
            {
                fetched.Remove(userId);
            }

            /// <summary>The status rows with this status code.</summary>
            public static List<Status_Model> FetchCurrentNICSStatus(DataAccess data, int status)
            {
                List<Status_Model> rows = Backgrounds.Services.ckOut_Waiting(data, status);
                fetched[Global._user_id] = rows;
                return rows;
            }

            /// <summary>The fixed status rows every list starts with (none).</summary>
            public static List<Status_Model> GetNICSConstantStatus()
            {
                return new List<Status_Model>();
            }
        }

        public static class NICSHardCodedStatus
        {
            /// <summary>The status text of a status row.</summary>
            public static string Status(Status_Model status) => status.status_text;

            /// <summary>The status text as the proceed check compares it (upper case).</summary>
            public static string Proceed(string statusText) => (statusText ?? string.Empty).ToUpperInvariant();
        }

        public static class Contains
        {
            public static bool Value(string text, string part) => text.Contains(part);
        }

        public static class NICSEnumPrceed
        {
            public enum NICSProceedId
            {
                NICS
            }
        }

        public static class NICSEnumProceed
        {
            /// <summary>The status text that marks a proceeded check for that kind of check.</summary>
            public static string EnumPrceed(NICSEnumPrceed.NICSProceedId id) => "PROCEED";
        }

        public static class NICSRemoveStatus
        {
            public static void RemoveNICSStatus(List<Status_Model> statuses, int index) => statuses.RemoveAt(index);
        }

        public static class NICSDataGridView
        {
            /// <summary>Shows the status rows in the grid.</summary>
            public static void NICSGridViewMatched(DataGridView grid, List<Status_Model> statuses)
            {
                grid.DataSource = TelvoLio.Classes.ListToDataTable.ToDataTable(statuses);
            }
        }

        public static class ShowDesktopAlert
        {
            public static Alert ShowSuccessfulProceedAlert(string text, long alertId, int seconds, int delay, eDesktopAlertColor color, eAlertPosition position)
                => new Alert(text, alertId, seconds, delay, color, position);
        }

        public static class UserAccount
        {
            /// <summary>Where the user works: this machine's id (Global._machine_id).</summary>
            public static string GetUser_Location() => Global._machine_id;
        }

        public static class NICSAreaTag
        {
            public static string Name(NICSArea.NICSType type) => type.ToString();
        }

        public static class NextDayProceedCheck
        {
            /// <summary>The time stored for the location under that name (AppSetting "location.name"); empty when none is.</summary>
            public static string CalculateTimeDifference(DataAccess data, string location, string name)
            {
                using (IDbConnection connection = new SqlConnection(data.ConnectionString))
                {
                    return connection.Query<string>("SELECT Value FROM AppSetting WHERE Name = @Name", new { Name = location + "." + name }).FirstOrDefault() ?? string.Empty;
                }
            }
        }

        public static class Date_Formula
        {
            /// <summary>The seconds of a time text ("hh:mm:ss", "mm:ss" or seconds); 0 when it cannot be read.</summary>
            public static int Get_NICS_TimeAddedWithProceedCheck(string time)
            {
                int seconds = 0;
                foreach (string part in time.Split(':'))
                {
                    int value;
                    if (!int.TryParse(part.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out value))
                    {
                        return 0;
                    }
                    seconds = seconds * 60 + value;
                }
                return seconds;
            }
        }

        /// <summary>The program's help window as the state check window opens it.</summary>
        public static class HelpFormUtilities
        {
            public static HelpForm HelpForm => HelpForm.Instance;

            public static void BringToFront(HelpForm form) => form.BringToFront();

            public static bool IsFocused(HelpForm form) => form.Focus();
        }

        public static class ParentForm
        {
            /// <summary>Points the help window at the window's topic.</summary>
            public static void FormParent(HelpForm form, string topic) => form.HelpTopic = topic;
        }

        public static class NICSHelpUtility
        {
            public static void ShowHelpForm(HelpForm form) => form.Show();

            public static void ToggleHelpOn(HelpForm form) => form.Activate();
        }
    }

    /// <summary>Names and counts of the Health Organization window.</summary>
    public static class NICSArea
    {
        public enum NICSType
        {
            LAST_AUDIT_LOG = 0,
            SELECTED_ZERO_CELL_INDEX = 0,
            NICS_STATUS_BY_NICS_CELL_INDEX = 0,
            OPEN_STATUS = 0,
            ONE_COUNT = 1,
            SKIP_ONE_AUDIT = 1,
            AUDIT_LOG_TIME = 2
        }
    }

    /// <summary>The window names the Health Organization window looks for, and its proceed marker.</summary>
    public enum FormNames
    {
        FIREARM_INQUIRY_CO,
        NICS_FORM_COLORADO,
        NICS_PROCEED
    }
}
