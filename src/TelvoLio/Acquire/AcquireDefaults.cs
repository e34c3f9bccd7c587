using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace TelvoLio.Acquire
{
    /// <summary>Settings the acquisition windows read.</summary>
    public enum SettingsEnum
    {
        /// <summary>"0": the firearm combos may not be left blank.</summary>
        BlankValuesAllowed
    }

    /// <summary>Whose settings are read.</summary>
    public enum Defaults
    {
        /// <summary>The store-wide settings (the settings table).</summary>
        Company
    }

    /// <summary>Reads the acquisition windows' settings.</summary>
    public static class AppDefaults
    {
        /// <summary>The stored value of the setting (named as the enum member); empty when none is stored.</summary>
        public static string GetSetting(SettingsEnum setting, Defaults scope)
        {
            return new DataAccess().GetSettingByName(setting.ToString());
        }
    }

    /// <summary>The record queries of the acquisition combos.</summary>
    public static class SQLStrings
    {
        private const string FirearmRecords = "SELECT id, sku AS Sku, Manufacturer, importer AS Importer, model AS Model, firearmtype AS Firearm_Type, "
            + "calibergauge AS Caliber_Gauge, description AS Description, acquirename AS Source_Name, coo AS Country, barrellength AS Barrel_Length FROM firearms";

        /// <summary>The book's firearm records: one row a firearm with the columns the combo types show.</summary>
        public static string ReturnSKURecords()
        {
            return FirearmRecords + " ORDER BY id";
        }

        /// <summary>The firearm records still in stock (not disposed of and not deleted).</summary>
        public static string ReturnAvailableRecords()
        {
            return FirearmRecords + " WHERE dispositiondate IS NULL AND ISNULL(deleted, 0) = 0 ORDER BY Manufacturer, id";
        }

        /// <summary>The customers' names.</summary>
        public static string ReturnCustomerRecords()
        {
            return "SELECT DISTINCT Customer_Name FROM bcustomer_new";
        }
    }

    /// <summary>The record source the acquisition combos were last set to.</summary>
    public static class DefaultAcquisitionSettings
    {
        public static DataAccess ComboAccess { get; private set; }

        public static string ComboSelect { get; private set; }

        public static void SetComboAcquire(DataAccess access, string select)
        {
            ComboAccess = access;
            ComboSelect = select;
        }
    }

    /// <summary>The firearm combos' defaults at run time.</summary>
    public static class DefaultSettings
    {
        /// <summary>Loads the combo's list and leaves nothing selected.</summary>
        public static void ComboBoxFirearmsSelected(ComboBoxFirearms combo)
        {
            combo.LoadFirearms();
            combo.SelectedIndex = -1;
        }
    }

    /// <summary>Helpers of the acquisition combos.</summary>
    public static class StaticMethods
    {
        /// <summary>The acquisition is a receipt (set by the window that opens it as one).</summary>
        public static bool IsReceipt { get; set; }

        /// <summary>The caption of the acquisition windows' questions and messages.</summary>
        public static string AcquireHeaderInformation()
        {
            return "Acquisition";
        }

        /// <summary>True while the control is shown in a designer.</summary>
        public static bool DesignerPreview(Control control)
        {
            return LicenseManager.UsageMode == LicenseUsageMode.Designtime || (control.Site != null && control.Site.DesignMode);
        }

        /// <summary>In a designer the combo shows its name.</summary>
        public static void TextForDesigner(ComboBox combo)
        {
            if (DesignerPreview(combo))
                combo.Text = combo.Name;
        }

        /// <summary>Widens the drop-down list to its longest item.</summary>
        public static void ResizeResult(ComboBox combo)
        {
            int width = combo.Width;
            using (Graphics g = combo.CreateGraphics())
            {
                foreach (object item in combo.Items)
                {
                    int itemWidth = (int)g.MeasureString(combo.GetItemText(item), combo.Font).Width + SystemInformation.VerticalScrollBarWidth;
                    if (itemWidth > width)
                        width = itemWidth;
                }
            }
            combo.DropDownWidth = width;
        }

        /// <summary>
        /// Asks whether the item is an NFA item when asking is on (not for a receipt); a yes shows the
        /// confirmation and gives true. The records query names the list the question is about.
        /// </summary>
        public static bool NFAFlagStatus(string records, string caption, string question, string confirmation, bool ask)
        {
            if (!ask)
                return false;
            if (MessageBox.Show(question, caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return false;
            MessageBox.Show(confirmation, caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
            return true;
        }
    }

    /// <summary>Text comparisons of the acquisition windows.</summary>
    public static class AcquireStringExtensions
    {
        /// <summary>Equal ignoring case; null equals only null.</summary>
        public static bool EqualsI(this string value, string other)
        {
            return string.Equals(value, other, System.StringComparison.OrdinalIgnoreCase);
        }
    }
}
