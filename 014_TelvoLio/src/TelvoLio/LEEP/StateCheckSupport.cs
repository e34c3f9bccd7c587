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
        public bool Contains(string name)
        {
            using (DBConnect db = new DBConnect("DefaultConnection"))
            {
                return !string.IsNullOrEmpty(db.GetSetting(name));
            }
        }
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
    internal static class Form4473
    {
        public static F4473 GetF4473(DataAccess data, int id) => data.GetF4473(id);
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
        /// <summary>A check needs its NICS transaction number and signatures of today (Global.UsingATF).</summary>
        public static bool ForceTransfer => Global.UsingATF;
    }

    internal static class LEEPMain
    {
        /// <summary>Signatures are taken again on the pad (Global.UsingSignaturePad).</summary>
        public static bool ReplayMode => Global.UsingSignaturePad;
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
    }
}
