using DevComponents.DotNetBar;
using System.Windows.Forms;

namespace TelvoLio.Core.UI
{
    /// <summary>
    /// Members the main window's handlers use that no file held: the report modes passed to the
    /// store book reports, the method-entry trace, tab visibility and bar layout, the licence
    /// problem dialog and the stop of the activation check timer.
    /// </summary>
    public partial class RibbonFormMain
    {
        private const string FullReportMode = "ALL";
        private const string AcquisitionsReportMode = "Incoming";
        private const string DispositionsReportMode = "Outgoing";

        private readonly MethodEntryLogger _logger = new MethodEntryLogger(nameof(RibbonFormMain));

        /// <summary>Shows the tabs of the features this installation has.</summary>
        private void UpdateTabVisibility()
        {
            tabManufacturing.Visible = Global._Manufacturing;
            tabNfa.Visible = Global._NFA;
        }

        /// <summary>Lays the bars of every tab out again, then the ribbon.</summary>
        private void UpdateRibbonBarLayout()
        {
            foreach (Control panel in MainRibbon.Controls)
            {
                foreach (Control control in panel.Controls)
                {
                    RibbonBar bar = control as RibbonBar;
                    if (bar != null)
                        bar.RecalcLayout();
                }
            }
            MainRibbon.RecalcLayout();
        }

        /// <summary>Tells the user that the licence cannot be read.</summary>
        private void ShowDealerForm()
        {
            TaskDialog.Show(this, BuildTaskDialog());
        }

        private void ClearActivationTimer()
        {
            CheckTimer.Stop();
        }
    }
}
