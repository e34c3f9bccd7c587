// The classes and members the consignment window's parts call that stand in no folder, written from their call
// sites: its settings, column names, grid control, alerts, button states and report query.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar.SuperGrid;

namespace TelvoLio.Consignment
{
    public partial class ConsignmentManager
    {
        /// <summary>The grouping buttons work only while the grid is grouped.</summary>
        private void setGroupButtons(bool grouped)
        {
            footerButton1.Enabled = grouped;
            footerButton2.Enabled = grouped;
        }

        /// <summary>Lists the firearms of the consignment (PopulateFirearms), as a row change asks.</summary>
        private static void DateRange(ConsignmentManager form, int consignmentId)
        {
            form.PopulateFirearms(consignmentId);
        }

        /// <summary>The action button works only while the consignments can be edited.</summary>
        private void ConfigureControls(bool editable)
        {
            actionButton.Enabled = editable;
        }

        /// <summary>Shows every consignment (no column filter) when asked to.</summary>
        private void ApplyShowAll(bool showAll)
        {
            if (!showAll)
            {
                return;
            }
            foreach (GridColumn column in superGridControlConsignments.PrimaryGrid.Columns)
            {
                column.FilterExpr = null;
            }
        }
    }

    /// <summary>The consignment window's settings: its database catalog, the show-all option and the licences it reports for.</summary>
    public static class Settings
    {
        public static Values Default { get; } = new Values();

        public sealed class Values
        {
            /// <summary>The catalog of the program's connection.</summary>
            public string MSSQLConnect
            {
                get
                {
                    string catalog = new System.Data.SqlClient.SqlConnectionStringBuilder(SecretProvider.GetLocalSqlServerString()).InitialCatalog;
                    return string.IsNullOrEmpty(catalog) ? "telvolio" : catalog;
                }
            }

            /// <summary>The stored show-all option (settings table); 0 when none is stored.</summary>
            public int CONSIGN_SHOWALL
            {
                get
                {
                    using (DBConnect db = new DBConnect())
                    {
                        int value;
                        return int.TryParse(db.GetSetting("CONSIGN_SHOWALL"), out value) ? value : 0;
                    }
                }
            }
        }

        /// <summary>Which of the store's licences a report is made for.</summary>
        public enum IdvFFL
        {
            [Description("Primary")]
            Primary
        }
    }

    internal static class EnumTools
    {
        /// <summary>The value's Description attribute; its name when it has none.</summary>
        public static string GetDescription(Enum value)
        {
            FieldInfo field = value.GetType().GetField(value.ToString());
            DescriptionAttribute description = field == null ? null : (DescriptionAttribute)Attribute.GetCustomAttribute(field, typeof(DescriptionAttribute));
            return description != null ? description.Description : value.ToString();
        }
    }

    /// <summary>The columns of the consignment details the grid edits (consignmentdetails).</summary>
    internal enum SGEnum
    {
        consdDetailNo,
        consdFAName,
        consdReceived,
        consdMfr,
        consdPD00,
        consdPD20,
        consdPD45,
        consdListAmt,
        consdConsAmt,
        consdRetailAmt,
        consdSoldAmt,
        consdSold,
        consdReturnBy,
        consdFFLDealerID
    }

    internal static class Constants
    {
        /// <summary>The columns of the consignment list (LoadConsignments' query).</summary>
        internal static class ColConsignments
        {
            public const string Consignment = "Consignor";
            public const string Total = "Total";
            public const string ID = "ID";
        }
    }

    /// <summary>The desktop alert of a pick.</summary>
    internal static class alert
    {
        public static DesktopAlertMessage NewAlert(string text, long alertId, int autoCloseSeconds, int delayMilliseconds, eDesktopAlertColor color, eAlertPosition position)
        {
            return new DesktopAlertMessage(text, alertId, autoCloseSeconds, delayMilliseconds, color, position);
        }
    }

    internal static class Utilities
    {
        internal static class UIManagement
        {
            /// <summary>Puts the grid into the layout panel (filling its cell) when it is not there yet.</summary>
            public static void PrimeContainer(TableLayoutPanel panel, Control grid)
            {
                if (!panel.Controls.Contains(grid))
                {
                    panel.Controls.Add(grid);
                }
                grid.Dock = DockStyle.Fill;
            }

            public static void ShowHTMLHelp(string topic)
            {
                TelvoLio.Utility.Utility.ShowHelpString(topic);
            }
        }
    }

    /// <summary>The bound book reports' stored procedures.</summary>
    internal static class BBReports_SP
    {
        /// <summary>The rows of one NFA Form 5 (procedure NFA20_05Individual) for the licence.</summary>
        public static DataTable NFA20_05Individual(DBConnect db, string fflId, int nfa05Id, string text1, string text2, string text3, int first)
        {
            return db.RunProcedure("NFA20_05Individual", nfa05Id, first, fflId, text1, text2);
        }
    }
}

namespace TelvoLio.Controls
{
    /// <summary>The program's grid control: a SuperGridControl that lists its rows for the windows.</summary>
    public class SuperGrid : SuperGridControl
    {
        /// <summary>The top-level rows and groups of the grid.</summary>
        public IEnumerable<GridElement> GetRows()
        {
            return PrimaryGrid.Rows.Cast<GridElement>().ToList();
        }
    }
}
