using DevComponents.DotNetBar;
using System.Windows.Forms;

namespace TelvoLio.Core.UI
{
    /// <summary>
    /// Members the main window's handlers use that no file held: the report modes passed to the
    /// store book reports, the method-entry trace, tab visibility and bar layout, and the MDI
    /// container the openers scan (the licence check's own members: RibbonFormMain.Licence.cs).
    /// </summary>
    public partial class RibbonFormMain
    {
        private const string FullReportMode = "ALL";
        private const string AcquisitionsReportMode = "Incoming";
        private const string DispositionsReportMode = "Outgoing";

        private readonly MethodEntryLogger _logger = new MethodEntryLogger(nameof(RibbonFormMain));

        /// <summary>Whether the window's commands can be used: the ribbon is enabled only while the licence is in force
        /// (HandleSubscriptionRenewal sets it from the subscription).</summary>
        private bool FeaturesEnabled
        {
            get { return MainRibbon.Enabled; }
            set { MainRibbon.Enabled = value; }
        }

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

        /// <summary>The MDI container whose children the report and tool openers look through.</summary>
        private static Form FFLMdi;

        /// <summary>Points FFLMdi at this window before an opener scans its children.</summary>
        private void FixApps()
        {
            FFLMdi = this;
        }
    }
}
