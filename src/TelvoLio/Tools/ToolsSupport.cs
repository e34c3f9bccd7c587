using System.Windows.Forms;
using TelvoLio.License;
using TelvoLio.Mail;

namespace TelvoLio.Tools
{
    /// <summary>The check-in/out window's data (P.X in its code): the program's catalog and its pick list.</summary>
    internal static class P
    {
        public static string SysConnString => "telvolio";

        public static string Picking_Order => "SELECT * FROM Picking_Order";
    }

    /// <summary>The windows' wait mask (GlobalMethods.GetCurrentFMask in the check-in/out window).</summary>
    internal static class GlobalMethods
    {
        public static FMask GetCurrentFMask(Form form)
        {
            return new FMask(form);
        }
    }

    internal static class FMaskExtensions
    {
        /// <summary>The mask covers the window until the window has been shown, as the program's other windows use their mask while they load.</summary>
        public static void SetPermission(this FMask mask, Form form)
        {
            mask.Show(form);
            form.Shown += (sender, e) => mask.Hide();
        }
    }

    /// <summary>Help for the tool windows (CommonTools.LaunchTopicDefault(Name)).</summary>
    internal static class CommonTools
    {
        public static void LaunchTopicDefault(string topic)
        {
            TelvoLio.Utility.Utility.ShowHelpString(topic);
        }
    }

    /// <summary>The firearm manager's tables (cF4473ToolsClass.X): the 4473 forms, the firearms attached to a form (TempFirearm.current4473id) and their fields.
    /// The serial search's table gives each serial's form id under ID, which the search compares with the forms grid's.</summary>
    internal static class cF4473ToolsClass
    {
        public const string TMPIDFIELD = "ID";
        public const string TMPSERIALFIELD = "SerialNumber";
        public const string FIREARMSTBL = "SELECT id AS ID, LastName, FirstName, CompletedDate AS FormDate FROM F4473 ORDER BY id";
        public const string F4473TBL = "SELECT id AS FormID, LastName AS BuyerLastName, FirstName AS BuyerFirstName, DateSubmittedForTransfer AS TransferDate, "
            + "'' AS TransactionNumber, TransferCompleted AS Status, LocationId AS Location, '' AS Notes, CompletedDate AS Completed FROM F4473 WHERE id = @para_int_1";
        public const string F4473VIEW = F4473TBL;
        public const string TEMPFIREARMTBL = "SELECT current4473id AS ID, SerialNumber FROM TempFirearm";
        public const string TEMPFIREARMVIEW = "SELECT ID, Manufacturer, SerialNumber, Model, Type, Caliber, Importer, Country FROM TempFirearm WHERE current4473id = @para_int_1";
        public const string TEMPFIREARMDELETETBL = "DELETE FROM TempFirearm WHERE ID = @para_1";
    }

    /// <summary>The firearm manager's queries (SqliteTools.X): each runs its statement with the values as its parameters.</summary>
    internal static class SqliteTools
    {
        public static System.Data.DataTable SearchTableData(DBConnect db, string query, int para_int_1, int para_int_2, string para_string_1, string para_string_2, string para_string_3, bool purgeEmpty)
        {
            return db.Select(query, para_int_1, para_int_2, para_string_1, para_string_2, para_string_3, purgeEmpty);
        }

        public static void DeleteTableData(DBConnect db, string query, bool master, int para_int_1, int para_int_2, string para_string_1, string para_string_2, int timeout)
        {
            db.DoQuery(query, master, para_int_1, para_int_2, para_string_1, para_string_2, timeout);
        }
    }

    public partial class ManageFirearms
    {
        /// <summary>The catalog the firearm manager reads: the program's own, which holds F4473 and TempFirearm.</summary>
        private const string sqlite_dat = "telvolio";
    }

    /// <summary>The error report the report window mails to support: its body, subject and screenshot.</summary>
    internal sealed class ErrorReport
    {
        public string mailLogin = string.Empty;
        public string subject = string.Empty;
        public string imagePath = string.Empty;
        private Subscription subscription;

        public Subscription GetSubscription()
        {
            subscription = new Subscription();
            return subscription;
        }

        public void Initialize()
        {
            mailLogin = string.Empty;
            subject = string.Empty;
            imagePath = string.Empty;
        }

        /// <summary>The report goes out with the program's logs attached (SMTP.SendMessage(true)) and the screenshot, when there is one.</summary>
        public void SendEmail()
        {
            SMTP smtp = new SMTP();
            smtp.message.IsBodyHtml = false;
            smtp.message.Subject = subject;
            smtp.message.Body = mailLogin;
            if (!string.IsNullOrEmpty(imagePath))
                smtp.message.AttachmentPath = imagePath;
            smtp.SendMessage(true);
        }
    }
}
