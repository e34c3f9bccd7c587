using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;

namespace TelvoLio.Core.UI
{
    /// <summary>
    /// Members the edit firearm window's parts call that no file held, written from their call sites: the panel
    /// and list refreshes after a load or save, the checks before a save and the image button.
    /// </summary>
    public partial class EditFirearmForm
    {
        /// <summary>Redraws the detail panel after its fields were filled.</summary>
        private void RefreshDetailPanel()
        {
            detailPanel.Refresh();
        }

        private void RefreshSecondaryPanel()
        {
            secondaryPanel.Refresh();
        }

        /// <summary>Reads the firearms list again (after a save).</summary>
        private void RefreshFirearmList()
        {
            LoadSummaryTable();
        }

        private void RefreshFirearms()
        {
            LoadSummaryTable();
        }

        private void RefreshFirearmData()
        {
            LoadSummaryTable();
        }

        /// <summary>A firearm can be saved when its loaded record is there and the firearm fields hold a value.</summary>
        private bool ValidateInput()
        {
            return firearmTable != null && firearmTable.Rows.Count > 0 && !string.IsNullOrEmpty(firearmField1.Text);
        }

        /// <summary>True when the firearm on the form was read from the database (its saved copy has a row).</summary>
        private bool IsExistingRecord()
        {
            return savedTable != null && savedTable.Rows.Count > 0;
        }

        /// <summary>Pictures can be added only for a chosen firearm.</summary>
        private void UpdateImages()
        {
            imageButton.Enabled = selectedId > 0;
        }
    }

    /// <summary>Whether the edit windows show the wider detail layout: the DROS field is used.</summary>
    internal static class DisplayOptions
    {
        public static bool UseWideLayout()
        {
            return Global._UseDROS;
        }
    }

    /// <summary>A desktop alert built from its values.</summary>
    internal static class DesktopAlertComplex
    {
        public sealed class ParameterList
        {
            public ParameterList(string text, long alertId, int autoCloseSeconds, int delayMilliseconds, eDesktopAlertColor color, eAlertPosition position)
            {
                Alert = new DesktopAlertMessage(text, alertId, autoCloseSeconds, delayMilliseconds, color, position);
            }

            public DesktopAlertMessage Alert { get; private set; }
        }

        public static void Show(ParameterList parameters)
        {
            parameters.Alert.Show();
        }
    }

    internal static class UIHelper
    {
        public static void Close(Form form)
        {
            form.Close();
        }
    }
}

namespace TelvoLio
{
    /// <summary>A desktop alert (DesktopAlertMessage) as the edit and renewal windows create and show it.</summary>
    public class AlertWindow
    {
        private readonly DesktopAlertMessage alert;

        public AlertWindow(string text, long alertId, int autoCloseSeconds, int delayMilliseconds, DevComponents.DotNetBar.Controls.eDesktopAlertColor color, DevComponents.DotNetBar.Controls.eAlertPosition position)
        {
            alert = new DesktopAlertMessage(text, alertId, autoCloseSeconds, delayMilliseconds, color, position);
        }

        public void Show()
        {
            alert.Show();
        }
    }
}
