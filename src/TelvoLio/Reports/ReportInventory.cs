/*
 * Shows the inventory report in a report viewer. The store info and on-hand inventory tables are
 * filled through their table adapters when the form first appears, and again each time the viewer
 * refreshes. Help requests open one shared help window.
 */
using System;
using System.ComponentModel;
using System.Web;
using System.Windows.Forms;
using TelvoLio.Utility;
using TelvoLio.WebHelp;
using Microsoft.Reporting.WinForms;

namespace TelvoLio.Reports
{
    public partial class ReportInventory : DevComponents.DotNetBar.OfficeForm
    {
        public ReportInventory()
        {
            InitializeComponent();
        }

        private void ReportInventory_Shown(object sender, EventArgs e)
        {
            this.storeinfoTableAdapter1.Fill(this.storeInfoDataSet1.storeinfo);
            this.reportInventoryTableAdapter1.Fill(this.firearmsDataSet1.InventoryOnHand);
            // Both tables are filled before RefreshReport, so the first render has data.
            this.reportViewer1.RefreshReport();
        }

        private void ReportInventory_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            HelpForm helpForm = new HelpForm();
            foreach (Form hf in Application.OpenForms)
                if (hf.Name == "ActiveHelp")
                {
                    helpForm = hf as HelpForm;
                    break;
                }

            // Naming a newly created form lets later requests find and reuse it.
            helpForm.Name = "ActiveHelp";
            helpForm.Show();
            helpForm.WindowState = FormWindowState.Normal;
            helpForm.Activate();
            helpForm.BringToFront();
        }

        /// <summary>
        /// Wired to the viewer's ReportRefresh event, so the tables reload before each re-render.
        /// </summary>
        private void ReportInventory_BeforePrint(object sender, CancelEventArgs e)
        {
            this.storeinfoTableAdapter1.Fill(this.storeInfoDataSet1.storeinfo);
            this.reportInventoryTableAdapter1.Fill(this.firearmsDataSet1.InventoryOnHand);
        }
    }
}
