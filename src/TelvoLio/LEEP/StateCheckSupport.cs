using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Resources;
using System.Windows.Forms;
using Dapper;
using DevComponents.DotNetBar.Controls;
using TelvoLio.Models;

namespace TelvoLio.LEEP
{
    // Classes the state background-check windows call by name (written from their callers).

    /// <summary>A desktop alert of the state check windows (new Notification(text, id, seconds, delay, colour, corner).Show()).</summary>
    public class Notification : Alert
    {
        public Notification(string text, long alertId, int seconds, int delay, eDesktopAlertColor color, eAlertPosition position)
            : base(text, alertId, seconds, delay, color, position)
        {
        }
    }

    /// <summary>A desktop alert of the state check windows, under the name some of them use.</summary>
    public class PopupNotification : Alert
    {
        public PopupNotification(string text, long alertId, int seconds, int delay, eDesktopAlertColor color, eAlertPosition position)
            : base(text, alertId, seconds, delay, color, position)
        {
        }
    }

    /// <summary>A desktop alert of the state check windows, under the name some of them use.</summary>
    public class AlertForm : Alert
    {
        public AlertForm(string text, long alertId, int seconds, int delay, eDesktopAlertColor color, eAlertPosition position)
            : base(text, alertId, seconds, delay, color, position)
        {
        }
    }

    /// <summary>The alert component a window places on itself (desktopAlert1): shows desktop alerts, with or without an image.</summary>
    public class DesktopAlertBox : Component
    {
        public void Show(string text, Image image, int milliseconds, eDesktopAlertColor color, eAlertPosition position)
        {
            DevComponents.DotNetBar.DesktopAlert.Show(text, color, milliseconds, 0, position);
        }

        public void Show(string text, int milliseconds, eDesktopAlertColor color, eAlertPosition position)
        {
            DevComponents.DotNetBar.DesktopAlert.Show(text, color, milliseconds, 0, position);
        }
    }

    /// <summary>The 4473 records as the window's repository (f4473Repo) reads and writes them.</summary>
    public class F4473Repository
    {
        public F4473 GetForm(DataAccess data, int id)
        {
            return data.GetF4473(id);
        }

        /// <summary>True when the 4473's firearms were transferred (it has a transfer date).</summary>
        public bool IsTransferred(DataAccess data, int id)
        {
            F4473 form = data.GetF4473(id);
            return form != null && form.TransferDate != DateTime.MinValue;
        }

        public bool Update(DataAccess data, F4473 form)
        {
            return data.UpdateF4473(form);
        }
    }

    /// <summary>Texts of the state check windows' messages and the column keys they use.</summary>
    internal static class Strings
    {
        /// <summary>Message texts (a resource class; the window's .resx resources are not in the tree, so each read reports them missing).</summary>
        internal static class Input
        {
            private static ResourceManager resourceManager;

            internal static string Text(string name)
            {
                if (resourceManager == null)
                {
                    resourceManager = new ResourceManager("TelvoLio.LEEP.Strings", typeof(Input).Assembly);
                }
                return resourceManager.GetString(name, CultureInfo.CurrentUICulture);
            }

            internal static string NICSAttempt => Text("NICSAttempt");
            internal static string NICSChanged => Text("NICSChanged");
            internal static string NICSERROR4 => Text("NICSERROR4");
            internal static string NICSERROR5 => Text("NICSERROR5");
            internal static string NICSErrorTitle => Text("NICSErrorTitle");
            internal static string NICSFillError => Text("NICSFillError");
            internal static string NICSNEEPChanged => Text("NICSNEEPChanged");
            internal static string NICSPrompt => Text("NICSPrompt");
            internal static string NICSResultColumn => Text("NICSResultColumn");
            internal static string ProceedDateTitle => Text("ProceedDateTitle");
        }

        internal static string NICS_ASKCONTINUE => Input.Text("NICS_ASKCONTINUE");
        internal static string NICS_ASKCONTINUE_TITLE => Input.Text("NICS_ASKCONTINUE_TITLE");

        /// <summary>The column of the closed-days table.</summary>
        internal static class Schedule
        {
            internal const string Date = "Date";
        }
    }

    /// <summary>Images of the state check windows, from the program's resources.</summary>
    internal static class Resources
    {
        /// <summary>A tip text of the FFL tips table, read by its number (hidden table: not shipped, each read says so).</summary>
        internal static string GetFFLTip(int index) => throw new NotSupportedException("hidden table FFLTip is not shipped (index " + index + ")");

        internal static Image hand_49334_640 => (Image)TelvoLio.Resources.ResourceManager.GetObject("hand_49334_640", TelvoLio.Resources.Culture);
    }

    internal static class Common
    {
        /// <summary>Set once the NICS notice of the session was received.</summary>
        public static bool NICSNoticeReceived;

        /// <summary>The checks need an NTN and signatures of today (Global.UsingATF).</summary>
        public static bool IsGunshopVersion() => Global.UsingATF;

        /// <summary>Signatures are taken on the pad (Global.UsingSignaturePad).</summary>
        public static bool IsSpecial1Version() => Global.UsingSignaturePad;

        public static int getIntValue(object value) => Convert.ToInt32(value);

        /// <summary>The date of the 4473's NICS check.</summary>
        public static DateTime getDateTimeValue(F4473 record) => record.NICSCheckDate;

        /// <summary>Set while the program closes, so the windows stop refreshing.</summary>
        public static bool AppIsClosing;
    }

    internal static class SettingsModel
    {
        /// <summary>Checks go through the ATF (Global.UsingATF).</summary>
        public static bool OfflineMode => Global.UsingATF;

        /// <summary>Buyer and seller sign on the signature pad (Global.UsingSignaturePad).</summary>
        public static bool SellerAndBuyerSignWithTrackPad => Global.UsingSignaturePad;
    }

    /// <summary>The program's application settings (AppSetting rows) as a store the windows ask for a name.</summary>
    internal sealed class SettingsManager
    {
        public static readonly SettingsManager Instance = new SettingsManager();

        /// <summary>True when a value is stored under the name.</summary>
        public bool Contains(string name) => !string.IsNullOrEmpty(TelvoLio.Utility.CommonFunctions.AppSetting(name));
    }

    internal static class FileTransfer
    {
        /// <summary>True when the program's data folder (where the FFL files are kept) is there.</summary>
        public static bool OpenFF()
        {
            return !string.IsNullOrEmpty(Global._dataRootPath) && Directory.Exists(Global._dataRootPath);
        }
    }

    internal static class NICsConstants
    {
        /// <summary>The record id column of the status grid.</summary>
        public const string recID = "ID";

        /// <summary>The 4473 column that holds the automation result.</summary>
        public const string automationResult = "AutomationResult";
    }

    internal static class F4473Constants
    {
        public const string YES = "Y";
    }

    internal static class AutomationSetting
    {
        /// <summary>The checks are automated (the NICSAUTOMATION setting).</summary>
        public static bool isAutomationEnabled => TelvoLio.Utility.ExtensionMethods.ConvertToBool(TelvoLio.Utility.CommonFunctions.AppSetting("NICSAUTOMATION"));
    }

    internal static class AutomationHelper
    {
        public static string CurrentUserName() => Global._UserName;
    }

    internal static class MessageHelper
    {
        public static DialogResult Box(string text) => MessageBox.Show(text);

        public static DialogResult Box(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
            => MessageBox.Show(text, caption, buttons, icon, defaultButton);
    }

    /// <summary>The 4473 rows (table F4473) as the automated checks read and mark them.</summary>
    internal static class Address
    {
        public static F4473 GetAnF4473FromForm4473Table(DataAccess data, int id) => data.GetF4473(id);

        public static bool UpdateArecordInForm4473Table(DataAccess data, F4473 form) => data.UpdateF4473(form);

        /// <summary>Marks the 4473 immediately transferable; true when it was marked.</summary>
        public static bool SetIssueImmediatelyInForm4473Table(DataAccess data, int id)
        {
            using (IDbConnection connection = new SqlConnection(data.ConnectionString))
            {
                return connection.Execute("UPDATE F4473 SET ISSUEIMMEDIATELY = @yes WHERE id = @id", new { yes = F4473Constants.YES, id = id }) > 0;
            }
        }

        /// <summary>Stores the automation result text (in the named column) and who set it; true when stored.</summary>
        public static bool UpdateAutomationResultInForm4473Table(DataAccess data, int id, string column, string result, string userName)
        {
            using (IDbConnection connection = new SqlConnection(data.ConnectionString))
            {
                return connection.Execute("UPDATE F4473 SET [" + column.Replace("]", "]]") + "] = @result, AutomationUser = @user WHERE id = @id", new { result = result, user = userName, id = id }) > 0;
            }
        }
    }

    internal static class UserPermissions
    {
        /// <summary>True when the program runs in administrator mode.</summary>
        public static bool IsAdministrator() => Global._AdminMode;

        public static bool CanDeleteRecords() => Global._AdminMode;
    }

    internal static class Utils
    {
        /// <summary>The text, or "N/A" when it is empty.</summary>
        public static string CheckForNA(string text) => string.IsNullOrEmpty(text) ? "N/A" : text;
    }

    internal static class LeepHelper
    {
        /// <summary>The text the check site shows for a response state (the part before any "_" suffix).</summary>
        public static string strNICSTransactionStates(string state)
        {
            if (string.IsNullOrEmpty(state))
            {
                return "N/A";
            }
            return state.Split('_')[0];
        }
    }

    internal static class F4473Helper
    {
        /// <summary>"true" when the transferor's residence ZIP code starts with the licence's premises digits (characters 7 to 10).</summary>
        public static string ComparestransferorResidenceAndRABD(string residenceZip, string licenseNumber)
        {
            if (string.IsNullOrEmpty(residenceZip) || string.IsNullOrEmpty(licenseNumber) || licenseNumber.Length < 10)
            {
                return "false";
            }
            return residenceZip.StartsWith(licenseNumber.Substring(6, 4), StringComparison.Ordinal) ? "true" : "false";
        }
    }

    internal static class DAFarm
    {
        /// <summary>The number of firearms put on the 4473 (its TempFirearm rows).</summary>
        public static int GetItemCountFromAFIDT(int f4473Id, int transferorId)
        {
            using (DataAccess data = new DataAccess())
            {
                return data.GetTempFirearmsByID(f4473Id).Count;
            }
        }
    }

    internal static class FFLHelper
    {
        public static DataAccess GetDataAccess() => new DataAccess();
    }

    /// <summary>The exemptions from the NICS check a 4473 may claim.</summary>
    public enum EnumNICSException
    {
        None,
        SmallArmsCurios,
        CuriosRelics,
        PersonalCollection
    }

    public static class LicenseModel
    {
        /// <summary>The local ordinances a check site's frame asks about.</summary>
        public enum OrdinanceCode
        {
            None,
            State,
            County,
            City,
            Other
        }
    }

    /// <summary>Switches of the Premium window (written from its callers).</summary>
    internal static class Cfg
    {
        /// <summary>The store keeps its 4473s in the program (Global.F4473Enabled).</summary>
        public static bool UseElectronic4473 => Global.F4473Enabled;
    }

    internal static class Funcs
    {
        /// <summary>True when the program's licence (Global._license) is available and not expired, so the batch commands may run.</summary>
        public static bool IsLicensedForBatch()
        {
            return Global._license != null && Global._license._LicenseAvailable && !Global._license._IsExpired;
        }
    }

    /// <summary>The batch of 4473s sent to the state check together (F4473.BatchStatus).</summary>
    internal static class NICSFormBatch
    {
        /// <summary>Puts the 4473 in the batch; true when it was marked.</summary>
        public static bool AddBatchEntry(DataAccess data, int id)
        {
            using (IDbConnection connection = new SqlConnection(data.ConnectionString))
            {
                return connection.Execute("UPDATE F4473 SET BatchStatus = 1 WHERE id = @id", new { id = id }) > 0;
            }
        }

        /// <summary>Records the check status of a batch entry (DataAccess.UpdateNICSStatus).</summary>
        public static bool ValidateEntry(DataAccess data, int id, int status, string statusText, DateTime date)
        {
            return data.UpdateNICSStatus(id, status, statusText, date);
        }
    }

    internal static class Notifications
    {
        public static Alert CreateDesktopAlert(string text, long alertId, int seconds, int delay, eDesktopAlertColor color, eAlertPosition position)
        {
            return new Alert(text, alertId, seconds, delay, color, position);
        }
    }

    /// <summary>The 4473 records (table F4473) as some state check windows read and write them through this class.</summary>
    public static class Form4473
    {
        /// <summary>How far the transferee's identification was checked.</summary>
        public enum F4473Education
        {
            NONE,
            GOOD,
            BAD
        }

        /// <summary>Where the 4473 stands.</summary>
        public enum F4473Statuses
        {
            open,
            signed,
            complete
        }

        public static F4473 GetF4473(DataAccess data, int id) => data.GetF4473(id);

        public static F4473 GetByID(DataAccess data, int id) => data.GetF4473(id);

        public static bool Save(DataAccess data, F4473 record) => data.SaveF4473(record);

        public static bool Update(DataAccess data, F4473 record) => data.UpdateF4473(record);

        /// <summary>True when the 4473 table can be read.</summary>
        public static bool TableExists()
        {
            using (DataAccess data = new DataAccess())
            using (IDbConnection connection = new SqlConnection(data.ConnectionString))
            {
                return connection.ExecuteScalar<int>("SELECT COUNT(*) FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'F4473'") > 0;
            }
        }

        public static bool IsNull(string value) => string.IsNullOrEmpty(value);

        /// <summary>True when the 4473's check was cleared (its transfer may proceed).</summary>
        public static bool ClearanceExists(DataAccess data, int id)
        {
            F4473 record = data.GetF4473(id);
            return record != null && record.TransferStatus != 0;
        }

        /// <summary>Records the state's check form request of the 4473 (its check status, the request text); true when recorded.</summary>
        public static bool getCIDForm(DataAccess data, int id, int status, string statusText, bool pageLoaded)
        {
            return pageLoaded && data.UpdateNICSStatus(id, status, statusText, DateTime.Now);
        }
    }

    /// <summary>The alert, connection and NICS helpers the Premium window calls as Functions.*.</summary>
    internal static class Functions
    {
        internal static class Alert
        {
            public static DialogResult ShowMessageBox(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
                => MessageBox.Show(text, caption, buttons, icon, defaultButton);

            public static TelvoLio.Alert CreateDesktopAlert(string text, long alertId, int seconds, int delay, eDesktopAlertColor color, eAlertPosition position)
                => new TelvoLio.Alert(text, alertId, seconds, delay, color, position);
        }

        internal static class Authentication
        {
            /// <summary>True when the program is connected (Global._Connected).</summary>
            public static bool IsOnline() => Global._Connected;
        }

        internal static class NICS
        {
            /// <summary>True when a NICS transaction number is given.</summary>
            public static bool VerifyNICSNumber(string number) => !string.IsNullOrWhiteSpace(number);
        }

        /// <summary>The settings reads of the WA pistol sales window.</summary>
        internal static class Misc
        {
            /// <summary>The groups a setting is read from; the system settings are the settings table's rows.</summary>
            public enum cSettings
            {
                SYSTEM_SETTINGS,
                USER_SETTINGS
            }

            /// <summary>A setting's value (settings table, DataAccess.GetSettingByName); empty when none is stored.</summary>
            public static string GetSetting(DataAccess data, cSettings group, string name)
            {
                return data.GetSettingByName(name);
            }
        }
    }

    /// <summary>What the dealer's forms show (settings).</summary>
    internal static class DealerIdentity
    {
        public static bool ShowBarCodesOnNRForm => TelvoLio.Utility.ExtensionMethods.ConvertToBool(TelvoLio.Utility.CommonFunctions.AppSetting("SHOWBARCODESONNRFORM"));
        public static bool ShowQRCodesOnNRForm => TelvoLio.Utility.ExtensionMethods.ConvertToBool(TelvoLio.Utility.CommonFunctions.AppSetting("SHOWQRCODESONNRFORM"));
    }

    internal static class SaveSettings
    {
        /// <summary>Release forms are printed when a check is submitted (setting).</summary>
        public static bool AutoPrintReleasesOnSubmission => TelvoLio.Utility.ExtensionMethods.ConvertToBool(TelvoLio.Utility.CommonFunctions.AppSetting("AUTOPRINTRELEASES"));
    }

    /// <summary>Texts of the Premium window (a resource class; its .resx resources are not in the tree, so a read reports them missing).</summary>
    internal static class StringResources
    {
        public static string SignMethodNegativeSellerMethodText()
        {
            return new ResourceManager("TelvoLio.LEEP.StringResources", typeof(StringResources).Assembly).GetString("SignMethodNegativeSellerMethodText", CultureInfo.CurrentUICulture);
        }
    }

    internal static class StateCheckExtensions
    {
        /// <summary>The value as a whole number.</summary>
        public static int cToInt(this object value) => Convert.ToInt32(value);

        /// <summary>The value as a whole number; 0 when it is empty or no number.</summary>
        public static long ToLong(this object value) => FormValue.SafeValue(value);

        /// <summary>The text, empty for null.</summary>
        public static string ToStr(this string text) => text ?? string.Empty;

        /// <summary>The value as text, empty for null.</summary>
        public static string ToStr1(this object value) => value == null ? string.Empty : Convert.ToString(value, CultureInfo.CurrentCulture);

        public static bool IsNullOrWhiteSpace(this string text) => string.IsNullOrWhiteSpace(text);

        /// <summary>True when the text is exactly the other (ordinal).</summary>
        public static bool ExactMatch(this string text, string other) => string.Equals(text, other, StringComparison.Ordinal);

        /// <summary>The list as a table (TelvoLio.Classes.ListToDataTable).</summary>
        public static DataTable ToDataTable<T>(this System.Collections.Generic.IEnumerable<T> items) => TelvoLio.Classes.ListToDataTable.ToDataTable(items);

        /// <summary>Shows the page (topic) in the help window.</summary>
        public static void ShowPage(this TelvoLio.WebHelp.HelpForm form, string topic) => form.HelpTopic = topic;

        /// <summary>The whole number in the named column of the grid's selected row; null when there is none.</summary>
        public static int? FindCellValue(this DataGridView grid, string column)
        {
            if (grid.SelectedRows.Count == 0 || !grid.Columns.Contains(column))
            {
                return null;
            }
            object value = grid.SelectedRows[0].Cells[column].Value;
            int number;
            return value != null && int.TryParse(Convert.ToString(value, CultureInfo.InvariantCulture), out number) ? number : null;
        }

        /// <summary>Clears an attribute of a page element.</summary>
        public static void RemoveAttribute(this HtmlElement element, string attribute) => element.SetAttribute(attribute, string.Empty);
    }

    /// <summary>A desktop alert of the state check windows, under the name some of them use.</summary>
    public class PopUp : Alert
    {
        public PopUp(string text, long alertId, int seconds, int delay, eDesktopAlertColor color, eAlertPosition position)
            : base(text, alertId, seconds, delay, color, position)
        {
        }
    }

    internal static class Program
    {
        /// <summary>Set once the check site's page has loaded.</summary>
        public static bool PageLoaded;

        /// <summary>An alert that records a failed step (the text, its running count, time and corner).</summary>
        public static Alert audit(string text, long alertId, int seconds, int delay, eDesktopAlertColor color, eAlertPosition position)
            => new Alert(text, alertId, seconds, delay, color, position);
    }

    /// <summary>The 4473 records and their check status as the Health Organization window reads and writes them.</summary>
    internal static class F44Utilities
    {
        public static F4473 getF4473(DataAccess data, int id) => data.GetF4473(id);

        public static bool savePurchaserF4473(DataAccess data, F4473 record) => data.SaveF4473(record);

        public static bool saveNICSStatus(DataAccess data, int id, int status, string statusText, DateTime date) => data.UpdateNICSStatus(id, status, statusText, date);

        /// <summary>True when the store keeps its 4473s in the program (Global.F4473Enabled).</summary>
        public static bool isNJFFLSale() => Global.F4473Enabled;
    }

    internal static class NationalInstantCriminalBackgroundCheckSystem
    {
        /// <summary>Marks the 4473's transfer as proceeding after its check (DataAccess.SetTransferProceed).</summary>
        public static bool NICS(DataAccess data, int id) => data.SetTransferProceed(id);
    }

    /// <summary>A desktop alert of the state check windows, under the names some of them use.</summary>
    public class AlertEntry : Alert
    {
        public AlertEntry(string text, long alertId, int seconds, int delay, eDesktopAlertColor color, eAlertPosition position)
            : base(text, alertId, seconds, delay, color, position)
        {
        }
    }

    public class AlertNotificationForm : Alert
    {
        public AlertNotificationForm(string text, long alertId, int seconds, int delay, eDesktopAlertColor color, eAlertPosition position)
            : base(text, alertId, seconds, delay, color, position)
        {
        }
    }

    internal static class AlertMessage
    {
        public static Alert Create(string text, long alertId, int seconds, int delay, eDesktopAlertColor color, eAlertPosition position)
            => new Alert(text, alertId, seconds, delay, color, position);
    }

    internal static class Utilities
    {
        public static Alert CreateDesktopAlert(string text, long alertId, int seconds, int delay, eDesktopAlertColor color, eAlertPosition position)
            => new Alert(text, alertId, seconds, delay, color, position);
    }

    internal static class CommonLogic
    {
        internal static class DistAlert
        {
            public static Alert CreateDesktopAlert(string text, long alertId, int seconds, int delay, eDesktopAlertColor color, eAlertPosition position)
                => new Alert(text, alertId, seconds, delay, color, position);

            public static void ShowDesktopAlert(Alert alert) => alert.Show();
        }
    }

    /// <summary>Texts of the Government Entity window, kept in the hidden string table under their index (not shipped: each read says so).</summary>
    internal static class FormsText
    {
        internal static string _31207 => StringTable.GetString(31207);
        internal static string _31210 => StringTable.GetString(31210);
        internal static string _31225 => StringTable.GetString(31225);
        internal static string _31296 => StringTable.GetString(31296);
        internal static string _31755 => StringTable.GetString(31755);
        internal static string _31768 => StringTable.GetString(31768);
        internal static string _32033 => StringTable.GetString(32033);
        internal static string _32183 => StringTable.GetString(32183);
        internal static string _32210 => StringTable.GetString(32210);
        internal static string _39162 => StringTable.GetString(39162);
        internal static string _39289 => StringTable.GetString(39289);
        internal static string _39499 => StringTable.GetString(39499);
        internal static string _39618 => StringTable.GetString(39618);
    }

    /// <summary>Switches of the Government Entity and Law Enforcement windows.</summary>
    internal static class Settings
    {
        /// <summary>The state (Virginia) proceed check runs, so a proceed date is asked for (Global.UseProceedDate).</summary>
        public static bool ProceedVirginiaCheck => Global.UseProceedDate;

        /// <summary>A check needs its NICS transaction number and signatures of today (Global.UsingATF).</summary>
        public static bool ForceTransfer => Global.UsingATF;

        /// <summary>The checks need their NICS transaction number (Global.UsingATF).</summary>
        public static bool ReceiverHasBeenEntered() => Global.UsingATF;

        /// <summary>Signatures are taken on the pad (Global.UsingSignaturePad).</summary>
        public static bool SignatureCaptureEnabled() => Global.UsingSignaturePad;
    }

    internal static class LEEPMain
    {
        /// <summary>Signatures are taken again on the pad (Global.UsingSignaturePad).</summary>
        public static bool ReplayMode => Global.UsingSignaturePad;

        /// <summary>Set while the program closes, so the windows stop refreshing.</summary>
        public static bool blnClosing;

        /// <summary>Whether a user is signed in; null until the sign-in has run.</summary>
        public static bool? blnUserLoggedIn;

        public static void circularProgressRefreshValue(CircularProgress progress, int value) => progress.Value = value;

        public static void textBoxSecondsSetText(TextBox box, int seconds) => box.Text = seconds.ToString(CultureInfo.CurrentCulture);
    }

    internal static class LEEP
    {
        /// <summary>True when the store keeps its 4473s, so a check belongs to a sale recorded in the program (Global.F4473Enabled).</summary>
        public static bool IsSale() => Global.F4473Enabled;
    }

    internal static class ApplicationState
    {
        /// <summary>The state the store checks for by default (Global.DefaultState).</summary>
        public static string GetStatus() => Global.DefaultState;
    }

    /// <summary>The 4473 records and their check status as the Government Entity window reads and writes them.</summary>
    internal static class DataLogic
    {
        public static F4473 f4473_Load(DataAccess data, int id) => data.GetF4473(id);

        public static bool f4473_save(DataAccess data, F4473 record) => data.SaveF4473(record);

        public static bool f4473_NICSProceed(DataAccess data, int id) => data.SetTransferProceed(id);

        public static bool f4473_NICSUpdate(DataAccess data, int id, int status, string statusText, DateTime date) => data.UpdateNICSStatus(id, status, statusText, date);
    }

    internal static class DataModels
    {
        /// <summary>The check status text of the 4473.</summary>
        public static string GetStatus4473(DataAccess data, int id) => data.GetNICSStatus(id);
    }

    internal static class Firearm
    {
        public static System.Collections.Generic.List<TempFirearm_Model> GetTempFirearms(DataAccess data, int id) => data.GetTempFirearmsByID(id);
    }

    internal static class PDF
    {
        public static CreatePDF NewPDF() => new CreatePDF();
    }

    internal static class Forms
    {
        /// <summary>Makes the signed 4473 form with its firearms (the program's receipts are that form).</summary>
        public static void Receipts(CreatePDF pdf, F4473 record, System.Collections.Generic.List<TempFirearm_Model> firearms, bool customerReceipt, bool dealerReceipt)
        {
            if (customerReceipt || dealerReceipt)
            {
                pdf.create4473Form(record, firearms, true);
            }
        }
    }

    /// <summary>Values read as whole numbers (a 4473 by its id, a setting by its value).</summary>
    internal static class FormValue
    {
        public static int SafeValue(F4473 record) => record == null ? 0 : record.id;

        public static long SafeValue(object value)
        {
            long result;
            return value != null && long.TryParse(Convert.ToString(value, CultureInfo.InvariantCulture), NumberStyles.Integer, CultureInfo.InvariantCulture, out result) ? result : 0L;
        }
    }

    /// <summary>The receipts printed with a 4473 (settings).</summary>
    internal sealed class ReceiptSettings
    {
        public string CustomerReceipts => TelvoLio.Utility.CommonFunctions.AppSetting("CUSTOMERRECEIPTS");
        public string DealerReceipts => TelvoLio.Utility.CommonFunctions.AppSetting("DEALERRECEIPTS");
    }

    internal static class Permissions
    {
        /// <summary>Documents may be attached when the documents database is in use.</summary>
        public static bool CanAttachDocuments() => Global._UseDocumentsDB;
    }

    internal static class ServerAccess
    {
        public static bool IsAlive() => Global._Connected;
    }

    internal static class Connect_WebAPI
    {
        /// <summary>The connection the schedule is read over (the program's database connection string).</summary>
        public static string Connection() => new DataAccess().ConnectionString;
    }

    internal static class Validate_MethodLib
    {
        public static bool IsBlank(string text) => string.IsNullOrWhiteSpace(text);

        /// <summary>A stored date as the window shows it; the text itself when it is no date.</summary>
        public static string Return_DtString(string text)
        {
            DateTime date;
            return DateTime.TryParse(text, CultureInfo.CurrentCulture, DateTimeStyles.None, out date) ? date.ToString("g", CultureInfo.CurrentCulture) : text;
        }
    }

    internal static class HelpFormExtensions
    {
        /// <summary>Points the help window at the topic it should start at.</summary>
        public static void SetStartAt(this TelvoLio.WebHelp.HelpForm form, string topic) => form.HelpTopic = topic;

        /// <summary>Shows the page (topic) in the help window.</summary>
        public static void LoadPage(this TelvoLio.WebHelp.HelpForm form, string topic) => form.HelpTopic = topic;

        public static void LoadTopic(this TelvoLio.WebHelp.HelpForm form, string topic) => form.HelpTopic = topic;
    }

    /// <summary>Values of the Commercial Vendor window.</summary>
    internal static class Constants
    {
        /// <summary>The end of a NICS transaction number that stands in until the real one is given.</summary>
        public const string PENDING_NTN_SUFFIX = "1111111111";

        /// <summary>Why a check record is revoked or cancelled.</summary>
        public enum TransactionReasonType
        {
            REASON_CORRECTION,
            REASON_DRS
        }
    }

    /// <summary>The message texts of the Commercial Vendor window (a resource class; its .resx resources are not in the tree, so a read reports them missing).</summary>
    internal static class Languages
    {
        internal static class strings
        {
            private static string Text(string name) => new ResourceManager("TelvoLio.LEEP.Languages", typeof(Languages).Assembly).GetString(name, CultureInfo.CurrentUICulture);

            internal static string NicsFormPABuyerSignature => Text("NicsFormPABuyerSignature");
            internal static string NicsFormPABuyerSignatureMissing => Text("NicsFormPABuyerSignatureMissing");
            internal static string NicsFormPABuyerSignatureSaved => Text("NicsFormPABuyerSignatureSaved");
            internal static string NicsFormPASaved => Text("NicsFormPASaved");
            internal static string NicsFormPASellerSignatureMissing => Text("NicsFormPASellerSignatureMissing");
            internal static string NicsFormPASellerSignatureSaved => Text("NicsFormPASellerSignatureSaved");
        }
    }

    internal static class SqliteHelper
    {
        /// <summary>The database server's time.</summary>
        public static DateTime currentServerTime()
        {
            using (DataAccess data = new DataAccess())
            using (IDbConnection connection = new SqlConnection(data.ConnectionString))
            {
                return connection.ExecuteScalar<DateTime>("SELECT GETDATE()");
            }
        }
    }

    internal static class datagridview_helper
    {
        public static void setDataSourceForDataGridViewDisplay(DataGridView grid, object source) => grid.DataSource = source;
    }

    internal static class WebHelperForGlobalUse
    {
        /// <summary>The status text as a small HTML page.</summary>
        public static string GenerateCustomHtmlText(string text) => "<html><body>" + System.Net.WebUtility.HtmlEncode(text) + "</body></html>";
    }

    /// <summary>A desktop alert of the state check windows, under the name the Club/Association window uses.</summary>
    public class PushNotification : Alert
    {
        public PushNotification(string text, long alertId, int seconds, int delay, eDesktopAlertColor color, eAlertPosition position)
            : base(text, alertId, seconds, delay, color, position)
        {
        }
    }

    /// <summary>Reads the value of the current cell of its window's grid.</summary>
    internal sealed class TNExtraCrap
    {
        private Form owner;

        public void SetOwner(Form form)
        {
            owner = form;
        }

        /// <summary>The value of the current cell of the window's first grid that has one; empty when there is none.</summary>
        public object GetResult()
        {
            foreach (DataGridView grid in GridsOf(owner))
            {
                if (grid.CurrentCell != null)
                {
                    return grid.CurrentCell.Value ?? string.Empty;
                }
            }
            return string.Empty;
        }

        private static System.Collections.Generic.IEnumerable<DataGridView> GridsOf(Control parent)
        {
            if (parent == null)
            {
                yield break;
            }
            foreach (Control child in parent.Controls)
            {
                DataGridView grid = child as DataGridView;
                if (grid != null)
                {
                    yield return grid;
                }
                foreach (DataGridView inner in GridsOf(child))
                {
                    yield return inner;
                }
            }
        }
    }

    internal static class Initial_Checks
    {
        /// <summary>Records the user the window is opened for (TelvoLio.Core.C.SecurityC.userId).</summary>
        public static void set_user_id(int userId)
        {
            TelvoLio.Core.C.SecurityC.userId = userId;
        }
    }

    internal static class clsUtility
    {
        /// <summary>The empty rectangle: no screen.</summary>
        public static readonly Rectangle DefaultRect = Rectangle.Empty;

        /// <summary>The bounds of the main screen (empty when there is none).</summary>
        public static Rectangle ScreenRectangle() => Screen.PrimaryScreen == null ? Rectangle.Empty : Screen.PrimaryScreen.Bounds;
    }

    /// <summary>Switches of the state check window of an account without a type.</summary>
    internal static class LEEPSettings
    {
        /// <summary>A check needs its NICS transaction number and signatures of today (Global.UsingATF).</summary>
        public static bool DealerRestrictionAccess => Global.UsingATF;

        /// <summary>Expired signatures are taken again on the pad (Global.UsingSignaturePad).</summary>
        public static bool RecaptureExpiredSignatures => Global.UsingSignaturePad;
    }

    internal static class SystemSettings
    {
        /// <summary>A proceed date is asked for and stored with each check (Global.UseProceedDate).</summary>
        public static bool UseProceedDate => Global.UseProceedDate;
    }

    /// <summary>The check status and date switch of the window of an account without a type.</summary>
    internal static class NICSCommons
    {
        public static bool TransactionNumberWrite(DataAccess data, int id, int status, string statusText, DateTime date) => data.UpdateNICSStatus(id, status, statusText, date);

        /// <summary>True when the store keeps its 4473s, so a check is stored and printed with its dates (Global.F4473Enabled).</summary>
        public static bool IsDateCheckRequired() => Global.F4473Enabled;
    }

    /// <summary>Model rows read, changed and removed by their id (tables named like the model type).</summary>
    internal static class Mapper
    {
        public static T Get<T>(DataAccess data, int id) => data.Get<T>(id);

        public static bool Update<T>(DataAccess data, T record) where T : F4473 => data.UpdateF4473(record);

        public static bool Delete<T>(DataAccess data, int id) where T : F4473 => data.DeleteF4473(id);
    }

    internal static class F4473_Repository
    {
        public static System.Collections.Generic.List<TempFirearm_Model> GetFirearms(DataAccess data, int id) => data.GetTempFirearmsByID(id);
    }

    internal static class PdfHelpers
    {
        public static CreatePDF CreatePdf() => new CreatePDF();
    }

    internal static class AlertHelper
    {
        /// <summary>Shows a desktop alert for the seconds given.</summary>
        public static void DesktopAlert(string text, long alertId, DevComponents.DotNetBar.eToolTipIcon icon, eDesktopAlertColor color, int seconds)
        {
            DevComponents.DotNetBar.DesktopAlert.Show(text, alertId, seconds, color, eAlertPosition.BottomRight);
        }
    }

    internal static class NotificationUtilities
    {
        public static Alert NotifyPopup(string text, long alertId, int seconds, int delay, eDesktopAlertColor color, eAlertPosition position)
            => new Alert(text, alertId, seconds, delay, color, position);
    }

    internal static class Messaging
    {
        public static void ShowWarningAlert(Alert alert) => alert.Show();
    }

    /// <summary>Values of the state check windows' grids and alerts.</summary>
    internal static class Helper
    {
        /// <summary>A cell value as a whole number (0 when it is empty).</summary>
        public static int G(object value) => value == null || value == DBNull.Value ? 0 : Convert.ToInt32(value);

        /// <summary>An alert whose text is the format filled with its count.</summary>
        public static Alert C(string format, long alertId, int seconds, int delay, eDesktopAlertColor color, eAlertPosition position)
            => new Alert(string.Format(format, alertId, string.Empty), alertId, seconds, delay, color, position);
    }

    internal static class FormUtilities
    {
        public static TelvoLio.WebHelp.HelpForm GetHelpForm() => TelvoLio.WebHelp.HelpForm.Instance;
    }

    /// <summary>The signed-in user as the state check windows read and set it.</summary>
    internal static class Login
    {
        internal static class LoginState
        {
            /// <summary>Records the user the window works for (the session's user).</summary>
            public static void ActiveUser(int userId) => Global._user_id = userId;

            /// <summary>The session's token: the machine the user signed in on (Global._machine_id).</summary>
            public static object GetActiveToken() => Global._machine_id;
        }

        internal static class LoggedInUser
        {
            public static int ID => Global._user_id;
        }
    }

    /// <summary>Desktop alerts of the Law Enforcement window, under the names it uses.</summary>
    public class DesktopNotification : Alert
    {
        public DesktopNotification(string text, long alertId, int seconds, int delay, eDesktopAlertColor color, eAlertPosition position)
            : base(text, alertId, seconds, delay, color, position)
        {
        }
    }

    public class AlertDropDown : Alert
    {
        public AlertDropDown(string text, long alertId, int seconds, int delay, eDesktopAlertColor color, eAlertPosition position)
            : base(text, alertId, seconds, delay, color, position)
        {
        }
    }

    internal static class ModernMessageBox
    {
        public static DialogResult Show(string text) => MessageBox.Show(text);

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
            => MessageBox.Show(text, caption, buttons, icon, defaultButton);
    }

    /// <summary>The user the Law Enforcement window works for.</summary>
    internal static class CurrentUser
    {
        public static void SetUserId(int userId) => TelvoLio.Core.C.SecurityC.userId = userId;

        public static int GetUserId() => TelvoLio.Core.C.SecurityC.userId;
    }

    internal static class UserSession
    {
        public static bool IsAdministrator() => Global._AdminMode;
    }

    internal static class CommonHelper
    {
        public static int ToInt(object value) => Helper.G(value);

        /// <summary>True when the checks need the NICS transaction number and signatures (Global.UsingATF).</summary>
        public static bool CheckSSNNumber() => Global.UsingATF;
    }

    /// <summary>The 4473 records and their check status as the Law Enforcement window reads and writes them.</summary>
    internal static class LEEPService
    {
        public static F4473 LoadF4473(DataAccess data, int id) => data.GetF4473(id);

        public static bool SaveF4473(DataAccess data, F4473 record) => data.SaveF4473(record);

        /// <summary>Submits the 4473 to the state check (LEEP).</summary>
        public static bool Submit4473(DataAccess data, int id) => data.LEEPSubmissions(id);

        /// <summary>Records the check status of the 4473 (its text, by the employee given).</summary>
        public static bool CheckNICSStatus(DataAccess data, int id, int status, string statusText, int employeeId) => data.UpdateNICSStatus(id, status, statusText, DateTime.Now);
    }

    internal static class LEEPViewModel
    {
        /// <summary>The employee who works in the window (the signed-in user).</summary>
        public static int EmployeeId => Global._user_id;
    }

    internal sealed class Table_Processes
    {
        public System.Collections.Generic.List<TempFirearm_Model> GetTempStorageFirearms(DataAccess data, int id) => data.GetTempFirearmsByID(id);

        /// <summary>The check status text of the 4473.</summary>
        public string GetAlertStatus(DataAccess data, int id) => data.GetNICSStatus(id);
    }

    internal sealed class F4473_Processes
    {
        /// <summary>The key the 4473's firearms are stored under (its id).</summary>
        public int GetSessionID(F4473 record) => record.id;
    }

    internal sealed class Print
    {
        public CreatePDF DefinePDF() => new CreatePDF();
    }

    internal sealed class PDF_Binder
    {
        /// <summary>Makes the signed 4473 form with its firearms (the program's form has no further choices).</summary>
        public void Print(CreatePDF pdf, F4473 record, System.Collections.Generic.List<TempFirearm_Model> firearms, bool first, bool second)
        {
            pdf.create4473Form(record, firearms, true);
        }
    }

    /// <summary>Texts of the Law Enforcement window, kept in a hidden table read by index (not shipped: each read says so).</summary>
    internal static class BackgroundValues
    {
        internal static readonly HiddenTexts Value = new HiddenTexts();

        internal sealed class HiddenTexts
        {
            public string this[int index] => throw new NotSupportedException("hidden table BackgroundValues is not shipped (index " + index + ")");
        }
    }
}
