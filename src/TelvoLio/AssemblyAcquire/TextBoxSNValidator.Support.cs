using System;
using System.Data;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;

namespace TelvoLio.AssemblyAcquire
{
    /// <summary>
    /// What the serial number box's own code calls on itself that its file did not hold (written
    /// from those calls): the hint shown in the empty box and whether its lookup button shows.
    /// </summary>
    public partial class TextBoxSNValidator
    {
        /// <summary>Shows the text as the hint of the empty box.</summary>
        private void ShowTipNext(string tip)
        {
            WatermarkText = tip;
        }

        /// <summary>Whether the box's lookup button shows.</summary>
        private bool ShowButton
        {
            get { return ButtonCustom.Visible; }
            set { ButtonCustom.Visible = value; }
        }
    }
}

namespace DataAccess
{
    /// <summary>
    /// Standard steps of the serial number box (written from its calls): the serial number list
    /// of the window the box is on, and a desktop alert.
    /// </summary>
    internal static class StdUtils
    {
        /// <summary>Shows the serial number in the box in a panel titled with the box's window's title.</summary>
        public static void ShowLibPanel(string title, TelvoLio.AssemblyAcquire.TextBoxSNValidator box, bool showNumbers, bool allowPick, bool allowCopy, bool modal)
        {
            MessageBox.Show(box.Text, title);
        }

        /// <summary>Shows a desktop alert with the text for the given seconds.</summary>
        public static void ShowDesktopAlert(string text, int seconds, eDesktopAlertColor color, bool sound, eAlertPosition position)
        {
            new TelvoLio.DesktopAlertMessage(text, 0, seconds, 0, color, position).Show();
        }
    }

    /// <summary>Hidden table: the messages of the serial number box (MsgStrSys.X); its data is not shipped with the project. Every read says so plainly.</summary>
    internal static class MsgStrSys
    {
        public static string L_M_Core_3 => throw new NotSupportedException("hidden table MsgStrSys is not shipped (name L_M_Core_3)");
        public static string I_M_Core_11 => throw new NotSupportedException("hidden table MsgStrSys is not shipped (name I_M_Core_11)");
    }

    /// <summary>The colours of the desktop alerts the serial number box shows.</summary>
    internal static class Styles
    {
        internal static class Alert
        {
            internal static class Color
            {
                public const eDesktopAlertColor Red = eDesktopAlertColor.Red;
            }
        }
    }

    /// <summary>The main window's setting whether the serial number lookup service is used ("Y" or "N"): not used unless the program's setting says so.</summary>
    internal static class FormMDI1
    {
        public static string API_YN
        {
            get
            {
                using (TelvoLio.DBConnect db = new TelvoLio.DBConnect())
                {
                    return db.GetSettingsBool("SerialNumberLookup") ? "Y" : "N";
                }
            }
        }
    }

    /// <summary>Table steps of the serial number box.</summary>
    internal static class DataUtils
    {
        /// <summary>Names each column of the loaded serial numbers by its caption-free column name in upper case (SN, ...), as the box reads them.</summary>
        public static void TransformTable(DataTable table)
        {
            foreach (DataColumn column in table.Columns)
            {
                column.ColumnName = column.ColumnName.ToUpperInvariant();
            }
        }
    }
}
