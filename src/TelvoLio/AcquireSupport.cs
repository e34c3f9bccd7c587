using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;

namespace TelvoLio
{
    /// <summary>A desktop alert of the acquisition windows (a DesktopAlertMessage: text, id, showing time, start delay, colour, position).</summary>
    public class EasyToast : DesktopAlertMessage
    {
        public EasyToast(string text, long alertId, int autoCloseSeconds, int delayMilliseconds, eDesktopAlertColor color, eAlertPosition position)
            : base(text, alertId, autoCloseSeconds, delayMilliseconds, color, position)
        {
        }
    }

    /// <summary>Alerts to the user.</summary>
    public static class AlertUserUtlity
    {
        public static void Alert(string text, long alertId, int autoCloseSeconds, int delayMilliseconds, eDesktopAlertColor color, eAlertPosition position)
        {
            new DesktopAlertMessage(text, alertId, autoCloseSeconds, delayMilliseconds, color, position).Show();
        }
    }
}

namespace TelvoLio.Acquire
{
    /// <summary>The acquisition windows' desktop alert (a DesktopAlertMessage).</summary>
    public class AlertNotice : DesktopAlertMessage
    {
        public AlertNotice(string text, long alertId, int autoCloseSeconds, int delayMilliseconds, eDesktopAlertColor color, eAlertPosition position)
            : base(text, alertId, autoCloseSeconds, delayMilliseconds, color, position)
        {
        }
    }

    /// <summary>Makes the acquisition windows' desktop alerts.</summary>
    public static class AlertFactory
    {
        public static DesktopAlertMessage Create(string text, long alertId, int autoCloseSeconds, int delayMilliseconds, eDesktopAlertColor color, eAlertPosition position)
        {
            return new DesktopAlertMessage(text, alertId, autoCloseSeconds, delayMilliseconds, color, position);
        }
    }

    /// <summary>Makes the acquisition windows' desktop alerts (DesktopAlertMessage, as AlertFactory).</summary>
    public static class Messager
    {
        public static DesktopAlertMessage queueAlert(string text, long alertId, int autoCloseSeconds, int delayMilliseconds, eDesktopAlertColor color, eAlertPosition position)
        {
            return new DesktopAlertMessage(text, alertId, autoCloseSeconds, delayMilliseconds, color, position);
        }
    }

    /// <summary>Makes the acquisition windows' desktop alerts (DesktopAlertMessage, as AlertFactory).</summary>
    public static class AcquireConfig
    {
        public static DesktopAlertMessage InitializingDesktopAlert(string text, long alertId, int autoCloseSeconds, int delayMilliseconds, eDesktopAlertColor color, eAlertPosition position)
        {
            return new DesktopAlertMessage(text, alertId, autoCloseSeconds, delayMilliseconds, color, position);
        }
    }

    /// <summary>Makes the acquisition windows' desktop alerts (DesktopAlertMessage, as AlertFactory).</summary>
    public static class Animations
    {
        public static DesktopAlertMessage ColorFadeBlue(string text, long alertId, int autoCloseSeconds, int delayMilliseconds, eDesktopAlertColor color, eAlertPosition position)
        {
            return new DesktopAlertMessage(text, alertId, autoCloseSeconds, delayMilliseconds, color, position);
        }
    }

    /// <summary>Makes the acquisition windows' desktop alerts (DesktopAlertMessage, as AlertFactory).</summary>
    public static class FFLSystem
    {
        public static DesktopAlertMessage CreateDesktopAlert(string text, long alertId, int autoCloseSeconds, int delayMilliseconds, eDesktopAlertColor color, eAlertPosition position)
        {
            return new DesktopAlertMessage(text, alertId, autoCloseSeconds, delayMilliseconds, color, position);
        }
    }

    /// <summary>The window a control sits in.</summary>
    public static class ControlContext
    {
        /// <summary>The title of the window the control sits in; null outside a window.</summary>
        public static object Resolve(Control control)
        {
            Form form = control.FindForm();
            return form == null ? null : form.Text;
        }
    }

    /// <summary>Windows-level helpers of the acquisition windows.</summary>
    public static class UIExtension
    {
        /// <summary>The window the control sits in.</summary>
        public static Form GetParentForm(Control control)
        {
            return control.FindForm();
        }

        /// <summary>The text in the given style ("BOLD_UNDERLINE" or none): the text itself, the style being markup in it.</summary>
        public static string Translate(string text, string style)
        {
            return text;
        }
    }

    /// <summary>Yes/no questions to the user.</summary>
    public static class ProMessageBox
    {
        public static DialogResult ShowAskYesNo(string text)
        {
            return MessageBoxEx.Show(text, StaticMethods.AcquireHeaderInformation(), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
        }
    }

    /// <summary>The acquisition's rows in memory.</summary>
    public static class DataController
    {
        /// <summary>Drops the rows of a previous dealer so the table starts empty.</summary>
        public static void RefreshData(DataTable table)
        {
            table.Rows.Clear();
            table.AcceptChanges();
        }
    }

    /// <summary>Ends the acquisition's entry.</summary>
    public static class UpdateAcquisition
    {
        /// <summary>Closes the window the acquisition control sits in.</summary>
        public static void SetVisible(Control control)
        {
            Form form = control.FindForm();
            if (form != null)
                form.Close();
        }
    }

    /// <summary>Conversions of the acquisition windows.</summary>
    public static class FFLConvert
    {
        public static int toInt(object value)
        {
            return Convert.ToInt32(value);
        }
    }

    /// <summary>Text checks and lookups of the acquisition windows.</summary>
    public static class FSUtilities
    {
        /// <summary>The index of the company with this name in the combo's list; -1 when it is not there.</summary>
        public static int getCompanyID(ComboBox combo, string name)
        {
            return combo.FindStringExact(name);
        }

        /// <summary>True when the text holds more than white space.</summary>
        public static bool txtHasText(string text)
        {
            return !string.IsNullOrWhiteSpace(text);
        }
    }

    /// <summary>The acquisition windows' settings (table settings).</summary>
    public sealed class FFLDefaults
    {
        public static readonly FFLDefaults Default = new FFLDefaults();

        /// <summary>Quick acquisition: the QuickAcquisition setting.</summary>
        public bool quickAcquisition
        {
            get { return new DataAccess().GetSettingBool("QuickAcquisition"); }
        }
    }

    /// <summary>The acquisition windows' general settings.</summary>
    public static class General
    {
        /// <summary>The serial numbers take the next PPW letter: the UseNextPPWLetter setting.</summary>
        public static bool bUseNextPPWLetter
        {
            get { return new DataAccess().GetSettingBool("UseNextPPWLetter"); }
        }
    }

    /// <summary>The acquisition windows' session choices.</summary>
    public static class AppSettings
    {
        /// <summary>The acquisition date stays for the next record (Global._StickyDate).</summary>
        public static bool KeepAcquireDate
        {
            get { return Global._StickyDate; }
        }
    }

    /// <summary>Lookups of the licences on record.</summary>
    public static class SearchDB
    {
        /// <summary>True when a vendor on record has a licence number starting with the text.</summary>
        public static bool RecordExists(DataAccess data, string licensePart)
        {
            return data.Select("SELECT FFLNUMBER FROM Vendor WHERE FFLNUMBER LIKE @para_string_1 + '%'", 0, 0, licensePart, "", "", false).Rows.Count > 0;
        }
    }

    /// <summary>Text building of the acquisition windows.</summary>
    public static class StringBuilderTools
    {
        public static string Mashup(string[] parts)
        {
            return string.Concat(parts);
        }
    }

    /// <summary>The trial copy's limits.</summary>
    public static class FFLConstant
    {
        /// <summary>The most firearms a trial copy bills at once.</summary>
        public const int TEST_AMT = 10;
    }

    /// <summary>Helpers of the manufacturer's acquisition window.</summary>
    public static class FFLUtil
    {
        /// <summary>True when the program runs as an evaluation (no licence, or an evaluation licence).</summary>
        public static bool isTrial()
        {
            return Global._license == null || Global._license._IsEvaluation;
        }

        /// <summary>Gives every button of the control the control's font again, except the one named.</summary>
        public static void setButtonToDefaultFont(Control control, string selected)
        {
            foreach (Control child in control.Controls)
            {
                if (child is ButtonBase && child.Name != selected)
                    child.Font = control.Font;
                setButtonToDefaultFont(child, selected);
            }
        }
    }

    /// <summary>Texts the manufacturer's acquisition window shows and compares.</summary>
    public static class CustomText
    {
        public const string AddThisInstead = " - add this instead";
        public const string CACustom = "CA Custom";
        public const string PressF5ReportFirearm = "Press F5 to report the firearm: ";
    }

    /// <summary>Captions the job list is read with.</summary>
    public enum StringId
    {
        Job,
        Customer,
        Contact
    }

    /// <summary>The program's captions.</summary>
    public static class Language
    {
        public static string GetString(StringId id)
        {
            return id.ToString();
        }
    }

    /// <summary>Captures the NFA details of a firearm.</summary>
    public static class NFACaptureForm
    {
        /// <summary>Shows the NFA details window; its answer.</summary>
        public static DialogResult CaptureInfo(TelvoLio.NFA.NFAFirearmData form)
        {
            return form.ShowDialog();
        }
    }

    /// <summary>
    /// The acquisition windows' texts, looked up by name in "TelvoLio.Acquire.AcquireRes". The resource
    /// file itself is not shipped with the project, so a lookup throws MissingManifestResourceException.
    /// </summary>
    internal static class AcquireRes
    {
        private static System.Resources.ResourceManager resourceMan;

        private static System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new System.Resources.ResourceManager("TelvoLio.Acquire.AcquireRes", typeof(AcquireRes).Assembly);
                return resourceMan;
            }
        }

        internal static string AcquireUC_CmdSaveEdit_Text => ResourceManager.GetString("AcquireUC_CmdSaveEdit_Text");
        internal static string AcquireUC_CmdSave_Text => ResourceManager.GetString("AcquireUC_CmdSave_Text");
        internal static string AcquireUC_DateAcquire_Empty_Text => ResourceManager.GetString("AcquireUC_DateAcquire_Empty_Text");
        internal static string AcquireUC_Notes_DealerSale_Text => ResourceManager.GetString("AcquireUC_Notes_DealerSale_Text");
        internal static string AcquireUC_Notes_Default_Text => ResourceManager.GetString("AcquireUC_Notes_Default_Text");
        internal static string AcquireUC_Notes_FFL_Text => ResourceManager.GetString("AcquireUC_Notes_FFL_Text");
        internal static string AcquireUC_Notes_Rollover_Text => ResourceManager.GetString("AcquireUC_Notes_Rollover_Text");
    }
}

namespace TelvoLio.Acquire
{
    /// <summary>Keeps long texts short.</summary>
    public static class TextCompressor
    {
        /// <summary>The text gzip-compressed, as Base64.</summary>
        public static string Compress(string text)
        {
            byte[] bytes = System.Text.Encoding.UTF8.GetBytes(text ?? string.Empty);
            using (var output = new System.IO.MemoryStream())
            {
                using (var gzip = new System.IO.Compression.GZipStream(output, System.IO.Compression.CompressionMode.Compress))
                {
                    gzip.Write(bytes, 0, bytes.Length);
                }
                return System.Convert.ToBase64String(output.ToArray());
            }
        }
    }
}

namespace TelvoLio.Acquire
{
    /// <summary>Names of the controls the manufacturer's acquisition window treats apart.</summary>
    public static class Grp
    {
        public static class ThermalIUF
        {
            /// <summary>The make combo: a value not on its list clears the fields after it.</summary>
            public const string Name1 = "comboBoxFirearms1";

            /// <summary>The model combo: its changes refresh the add button.</summary>
            public const string Name2 = "comboBoxFirearms22";
        }
    }

    /// <summary>Tables, columns and procedures of the manufacturer's acquisitions.</summary>
    public static class DB
    {
        public const string acquisitions_master = "acquisitions_master";
        public const string acquisitions = "acquisitions";
        public const string id = "id";
        public const string acquisition_master_id = "acquisition_master_id";
        public const string manufacturer_id = "manufacturer_id";
        public const string caliber = "caliber";
        public const string serial = "serial";
        public const string model = "model";
        public const string mfg = "mfg";
        public const string cost = "cost";
        public const string notes = "notes";
        public const string gun_condition = "gun_condition";

        public static class Procedures
        {
            public const string sp_delete_completed_acquisition = "sp_delete_completed_acquisition";
        }
    }

    /// <summary>Tables of the acquisition window.</summary>
    public static class Function
    {
        /// <summary>An empty table of this name with the given text columns.</summary>
        public static DataTable getEmptyDatatable(DataAccess data, string tableName, string[] columns, bool webDb, bool textColumns)
        {
            DataTable table = new DataTable(tableName);
            foreach (string column in columns)
                table.Columns.Add(column, typeof(string));
            return table;
        }

        /// <summary>Puts the table's rows in this order.</summary>
        public static void setSortOrder(ref DataTable table, string sort)
        {
            table.DefaultView.Sort = sort;
            table = table.DefaultView.ToTable(table.TableName);
        }
    }
}
