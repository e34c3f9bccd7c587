/*
 * Displays an inventory report in a report viewer whose two data sources are bound to store-info
 * and firearms tables filled by table adapters. Loading the form fills both tables and renders the
 * report, each refresh of the viewer reloads them, and a help request shows a shared help window,
 * reusing one already open.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using TelvoLio.WebHelp;

namespace TelvoLio.Reports
{
    public partial class ReportInventorySorted : OfficeForm
    {
        public ReportInventorySorted()
        {
            InitializeComponent();
        }

        private void Report_Load(object sender, EventArgs e)
        {
            // Both tables are filled before RefreshReport so that both report data sources hold
            // rows when it renders.
            this.storeinfoTableAdapter.Fill(this.storeInfoDataSet.storeinfo);
            this.firearmsTableAdapter.Fill(this.firearmsDataSet.firearms);

            this.reportViewer1.RefreshReport();
        }

        private void buttonHelp_Click(object sender, HelpEventArgs e)
        {
            HelpForm active = null;
            foreach (Form frm in Application.OpenForms)
            {
                // The help window is looked up by name among the open forms; if none is found,
                // a new one is created below.
                if (frm.Name == "FormHelp")
                {
                    active = frm as HelpForm;
                    break;
                }
            }

            if (active == null)
            {
                active = new HelpForm();
            }

            active.Filename = "dashboard_help.pdf";
            active.Show();
            // Setting Normal after Show brings back a reused help window that was minimized.
            active.WindowState = System.Windows.Forms.FormWindowState.Normal;
            active.SetDesktopLocation();
            bool isOK = active.Activate();
            active.FitToPage();
        }

        /// <summary>
        /// Runs on the viewer's ReportRefresh event, so each refresh reloads both tables; the event
        /// is never cancelled here.
        /// </summary>
        private void ReportStoreSales_FormClosing(object sender, CancelEventArgs e)
        {
            this.storeinfoTableAdapter.Fill(this.storeInfoDataSet.storeinfo);
            int i = this.firearmsTableAdapter.Fill(this.firearmsDataSet.firearms);
        }
    }
}
