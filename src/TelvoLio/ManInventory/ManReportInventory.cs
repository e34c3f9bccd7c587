/*
 * Shows a store's inventory in an embedded report viewer. The constructor saves the store table
 * passed in to application settings. The Load handler reads that table's first row for the store
 * name and county parameters, runs the inventory stored procedure, and binds the result to the
 * report. The viewer's refresh event reloads and rebinds the data without setting the parameters
 * again. Help requests open the inventory help topic, reusing an open help window when one exists.
 */
using DataAccess;
using DevComponents.DotNetBar;
using Microsoft.Reporting.WinForms;
using System;
using System.Data;
using System.Windows.Forms;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using TelvoLio.Manufacturing.Properties;

namespace TelvoLio.ManInventory
{
    public class ManReportInventory : OfficeForm
    {
        private System.ComponentModel.IContainer components;
        private ReportViewer ManInventoryReport;

        #region Define Variables and Initializations
        SqlDataAccess CommonDB_DataSet = new SqlDataAccess();
        DataTable table = new DataTable();
        DataSet ds = new DataSet("InventoryDataSet");
        string spName = "sp_get_store_Inventory";
        #endregion

        #region Define Reports and Form Contents
        /// <summary>
        /// Load reads Rows[0] of this table, so it needs at least one row with StoreName and
        /// StoreCounty columns, or Load throws.
        /// </summary>
        public ManReportInventory(DataTable StoreInfo)
        {
            // Receive information passed from Main Form
            Settings.Default.InventoryToReport = StoreInfo;
            // Initialize Designer Form
            InitializeComponent();
        }
        #endregion

        private void ManReportInventory_Load(object sender, EventArgs e)
        {
            // 1) Load the store inventory
            table = CommonDB_DataSet.FillPagedTable(spName, 0, 0, "", "", false);
            // 2) Add it to the data set
            ds.Tables.Add(table);
            // 3) Bind to a new ReportDataSource and refresh
            ReportDataSource RDS = new ReportDataSource("TaxInventoryViewer", ds.Tables[0]);
            // Clearing first keeps exactly one data source bound.
            ManInventoryReport.LocalReport.DataSources.Clear();
            ManInventoryReport.LocalReport.DataSources.Add(RDS);

            List<ReportParameter> Inventory_ParameterList = new List<ReportParameter>();
            // Only the first row is used, and values are trimmed before they are passed.
            Inventory_ParameterList.Add(new ReportParameter("StoreName", Settings.Default.InventoryToReport.Rows[0]["StoreName"].ToString().Trim()));
            Inventory_ParameterList.Add(new ReportParameter("StoreCounty", Settings.Default.InventoryToReport.Rows[0]["StoreCounty"].ToString().Trim()));
            ManInventoryReport.LocalReport.SetParameters(Inventory_ParameterList);
            
            ManInventoryReport.RefreshReport();
        }

        private void ManInventoryReport_HelpRequested(System.Object sender, System.Windows.Forms.HelpEventArgs hlpevent)
        {
            TelvoLio.WebHelp.HelpForm f = new TelvoLio.WebHelp.HelpForm();
            // A help window found by its Name is reused in place of the newly created one.
            foreach (Form HelpForm in Application.OpenForms)
            {
                if (HelpForm.Name == "HelpForm")
                {
                    f = HelpForm as TelvoLio.WebHelp.HelpForm;
                    break;
                }
            }
            f.ShowHelpTopic("Inventory_Report_Viewer.html");
            f.Show();
            f.WindowState = FormWindowState.Normal;
            f.BringToFront();
            bool focused = f.Focus();
            f.Refresh();
        }

        private void ManInventoryReport_ReportRefresh( System.Object sender , System.ComponentModel.CancelEventArgs e )
        {
            table.Clear();
            // Emptying the dataset leaves the fresh table as Tables[0] for the rebind below.
            ds.Tables.Clear();
            
            table = CommonDB_DataSet.FillPagedTable(spName, 0, 0, "", "", false);
            ds.Tables.Add(table);
            ReportDataSource RDS = new ReportDataSource("TaxInventoryViewer", ds.Tables[0]);
            ManInventoryReport.LocalReport.DataSources.Clear();
            ManInventoryReport.LocalReport.DataSources.Add(RDS);
            ManInventoryReport.RefreshReport();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// The report definition comes from an embedded resource, and this method also wires the
        /// Load, refresh and help handlers.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ManReportInventory));
            ManInventoryReport = new Microsoft.Reporting.WinForms.ReportViewer();
            SuspendLayout();
            // 
            // ManInventoryReport
            // 
            ManInventoryReport.Dock = System.Windows.Forms.DockStyle.Fill;
            ManInventoryReport.LocalReport.ReportEmbeddedResource = "TelvoLio.ManInventory.ManInventoryReport.rdlc";
            ManInventoryReport.Location = new System.Drawing.Point(0, 0);
            ManInventoryReport.Name = "ManInventoryReport";
            ManInventoryReport.Size = new System.Drawing.Size(970, 549);
            ManInventoryReport.TabIndex = 0;
            ManInventoryReport.ZoomMode = Microsoft.Reporting.WinForms.ZoomMode.Percent;
            ManInventoryReport.ReportRefresh += new System.ComponentModel.CancelEventHandler(ManInventoryReport_ReportRefresh);
            ManInventoryReport.HelpRequested += new System.Windows.Forms.HelpEventHandler(ManInventoryReport_HelpRequested);
            // 
            // ManReportInventory
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(8.0F, 20.0F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(970, 549);
            Controls.Add(ManInventoryReport);
            DoubleBuffered = true;
            Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            Name = "ManReportInventory";
            ShowInTaskbar = false;
            Text = "Manufacturer Inventory Report";
            Load += new System.EventHandler(ManReportInventory_Load);
            ResumeLayout(false);
        }
    }
}
