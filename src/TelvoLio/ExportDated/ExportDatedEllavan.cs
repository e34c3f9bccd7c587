/*
 * A window that shows a dated inventory report in one of two embedded report viewers, filled with
 * a table that Excel.GetEllaVanSection loads for the current store and location. The constructor
 * picks the stored procedure from the Showing argument, and the caller sets startDate and endDate
 * before the form loads. Load fills the shared DataSet, builds the report parameters and shows
 * only one viewer: the collectors layout when both collector settings are on, the detailed layout
 * otherwise. Each viewer's refresh handler reloads the table the same way.
 */
using DevComponents.DotNetBar;
using System;
using System.Collections.Generic;
using System.Data;
using System.ComponentModel;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;
using TelvoLio.Utility;

namespace TelvoLio.ExportDated
{
    public class ExportDatedEllavan : OfficeForm
    {
        /// <summary>
        /// Passed both to the data query and to the StartDate and EndDate report parameters, so
        /// they must be set before Load runs.
        /// </summary>
        public string startDate;
        public string endDate;

        /// <summary>
        /// Always the single table in dataSetFF; the refresh handlers dispose it and replace it.
        /// </summary>
        private DataTable ExcelData = new DataTable();
        private DataSet dataSetFF = new DataSet("FireArmsInventory");
        private string query = string.Empty;

        DBConnect dbconnect = new DBConnect("Server=.\\SQLEXPRESS;AttachDbFilename=|DataDirectory|\\TelvoLio.mdf;Trusted_Connection=Yes;");

        /// <summary>
        /// Any nonzero value of the setting turns this on, for example "1" or "2" but not "0"; it
        /// feeds the ShowCollectors parameter and, with the curio or relic setting, picks the
        /// viewer in Load.
        /// </summary>
        bool showingCollectors = Convert.ToInt32(Settings.Default.GetSetting(Statics.FreeGunsEnabled)) != 0;

        private System.ComponentModel.IContainer components = null;
        private Microsoft.Reporting.WinForms.ReportViewer ReportViewer2;
        private System.Windows.Forms.BindingSource firearmsInventoryBindingSource;
        private Microsoft.Reporting.WinForms.ReportViewer ReportViewer1;

        /// <summary>
        /// Writes the store details to shared static fields, which Load later reads for the Store
        /// and Phone parameters. A Showing value other than REPORT, ALL or EDITS leaves query
        /// empty.
        /// </summary>
        public ExportDatedEllavan(bool FullFFL, DataTable StoreInfo, string Showing = "ALL")
        {

            Statics.FullFFL = FullFFL;
            Statics.StoreInfo = StoreInfo;

            //Update form layout as per Showing
            if (Showing == "REPORT")
            {
                query = "sp_GetEllavanSummary";
            }
            else if (Showing == "ALL")
            {
                query = "sp_GetEllavan";
            }
            else if (Showing == "EDITS")
            {
                query = "sp_GetEllavanEdits";
                showingCollectors = Convert.ToInt32(Settings.Default.GetSetting(Statics.FreeGunsEnabled)) != 0;
            }

            InitializeComponent();
        }

        private void ExportDatedEllavan_Load(object sender, EventArgs e)
        {
            // The last argument becomes true when the long weapon totals setting is any nonzero
            // number.
            ExcelData = Excel.GetEllaVanSection(dbconnect, query, Settings.Default.GetSetting(Statics.StoreID).ToString(), Settings.Default.GetSetting(Statics.LocationID).ToString(),
                startDate, endDate, "", Convert.ToInt32(Settings.Default.GetSetting(Statics.LongWeaponTotals)) != 0);

            dataSetFF.Tables.Add(ExcelData);

            // The name given here is the data source name the report uses to find this table, and
            // it matches the DataSet name.
            ReportDataSource reportData = new ReportDataSource("FireArmsInventory", dataSetFF.Tables[0]);

            List<ReportParameter> parameters = new List<ReportParameter>();

            parameters.Add(new ReportParameter("Store", Statics.StoreInfo.Rows[0]["StoreName"].ToString()));
            parameters.Add(new ReportParameter("Phone", Statics.StoreInfo.Rows[0]["StorePhone"].ToString()));
            parameters.Add(new ReportParameter("ShowCollectors", Convert.ToString(showingCollectors)));

            parameters.Add(new ReportParameter("StartDate", startDate));
            parameters.Add(new ReportParameter("EndDate", endDate));
            // Picks the OldBB parameter value by comparing the trimmed setting with the 2004
            // constant; any other value selects the newer layout.
            if(Helper.TrimmedString(Settings.Default.GetSetting(Statics.OldEllavan)) == Statics.FedOldBB2004)
            {
                parameters.Add(new ReportParameter("OldBB", "OldFedBB"));
            }
            else
            {
                parameters.Add(new ReportParameter("OldBB", "NewFedBB"));
            }    

            // Only one viewer is made visible and fed data; both start hidden and fill the form,
            // so the other stays blank.
            if (showingCollectors && Convert.ToBoolean(Settings.Default.GetSetting(Statics.CurioorRelic)))
            {
                ReportViewer1.LocalReport.DataSources.Clear();
                ReportViewer1.LocalReport.DataSources.Add(reportData);
                ReportViewer1.Visible = true;
                ReportViewer1.LocalReport.SetParameters(parameters);
                ReportViewer1.RefreshReport();
            }
            else
            {
                ReportViewer2.LocalReport.DataSources.Clear();
                ReportViewer2.LocalReport.DataSources.Add(reportData);
                ReportViewer2.Visible = true;
                ReportViewer2.LocalReport.SetParameters(parameters);
                ReportViewer2.RefreshReport();
            }    
        }

        /// <summary>
        /// Reuses an open window named HelpForm if there is one, so F1 brings that window to the
        /// front instead of opening another.
        /// </summary>
        private void ExportDatedEllavan_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            TelvoLio.WebHelp.HelpForm helpForm = new TelvoLio.WebHelp.HelpForm();
            foreach (Form form in Application.OpenForms)
            {
                if (form.Name == "HelpForm")
                {
                    helpForm = form as TelvoLio.WebHelp.HelpForm;
                    break;
                }
            }
            helpForm.HelpTopic = Statics.ExportDatedSearch;
            helpForm.Show();
            helpForm.WindowState = FormWindowState.Maximized;
            helpForm.BringToFront();
            helpForm.Focus();
            helpForm.Activate();
        }

        /// <summary>
        /// Clears the DataSet before adding the fresh table so that Tables[0] points to the new
        /// data and not to the disposed table. The parameters set in Load are not rebuilt here.
        /// </summary>
        private void ReportViewer2_ReportRefresh(object sender, System.ComponentModel.CancelEventArgs e)
        {
            ExcelData.Dispose();
            dataSetFF.Tables.Clear();

            ExcelData = Excel.GetEllaVanSection(dbconnect, query, Settings.Default.GetSetting(Statics.StoreID).ToString(), Settings.Default.GetSetting(Statics.LocationID).ToString(),
                startDate, endDate, "", Convert.ToInt32(Settings.Default.GetSetting(Statics.LongWeaponTotals)) != 0);

            dataSetFF.Tables.Add(ExcelData);

            ReportDataSource reportData = new ReportDataSource("FireArmsInventory", dataSetFF.Tables[0]);
            ReportViewer2.LocalReport.DataSources.Clear();
            ReportViewer2.LocalReport.DataSources.Add(reportData);
            ReportViewer2.RefreshReport();
        }

        /// <summary>
        /// Same reload as the other viewer's handler, aimed at the collectors report.
        /// </summary>
        private void ReportViewer1_ReportRefresh(object sender, System.ComponentModel.CancelEventArgs e)
        {
            ExcelData.Dispose();
            dataSetFF.Tables.Clear();

            ExcelData = Excel.GetEllaVanSection(dbconnect, query, Settings.Default.GetSetting(Statics.StoreID).ToString(), Settings.Default.GetSetting(Statics.LocationID).ToString(),
                startDate, endDate, "", Convert.ToInt32(Settings.Default.GetSetting(Statics.LongWeaponTotals)) != 0);

            dataSetFF.Tables.Add(ExcelData);

            ReportDataSource reportData = new ReportDataSource("FireArmsInventory", dataSetFF.Tables[0]);
            ReportViewer1.LocalReport.DataSources.Clear();
            ReportViewer1.LocalReport.DataSources.Add(reportData);
            ReportViewer1.RefreshReport();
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
        /// Both viewers are docked to fill and hidden at first. Each loads a different embedded
        /// report file and hooks its own refresh handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExportDatedEllavan));
            this.firearmsInventoryBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.ReportViewer2 = new Microsoft.Reporting.WinForms.ReportViewer();
            this.ReportViewer1 = new Microsoft.Reporting.WinForms.ReportViewer();
            ((System.ComponentModel.ISupportInitialize)(this.firearmsInventoryBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // firearmsInventoryBindingSource
            // 
            this.firearmsInventoryBindingSource.DataSource = typeof(global::StandardEllavan);
            // 
            // ReportViewer2
            // 
            this.ReportViewer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ReportViewer2.LocalReport.ReportEmbeddedResource = "TelvoLio.FirearmInventoryExportDatedDetailed18.rdlc";
            this.ReportViewer2.Location = new System.Drawing.Point(0, 0);
            this.ReportViewer2.Name = "ReportViewer2";
            this.ReportViewer2.ServerReport.BearerToken = null;
            this.ReportViewer2.Size = new System.Drawing.Size(1184, 761);
            this.ReportViewer2.TabIndex = 0;
            this.ReportViewer2.Visible = false;
            this.ReportViewer2.ZoomMode = Microsoft.Reporting.WinForms.ZoomMode.PageWidth;
            this.ReportViewer2.ReportRefresh += new System.ComponentModel.CancelEventHandler(this.ReportViewer2_ReportRefresh);
            // 
            // ReportViewer1
            // 
            this.ReportViewer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ReportViewer1.LocalReport.ReportEmbeddedResource = "TelvoLio.FirearmInventoryExportDatedDetailedCR.rdlc";
            this.ReportViewer1.Location = new System.Drawing.Point(0, 0);
            this.ReportViewer1.Name = "ReportViewer1";
            this.ReportViewer1.ServerReport.BearerToken = null;
            this.ReportViewer1.Size = new System.Drawing.Size(1184, 761);
            this.ReportViewer1.TabIndex = 1;
            this.ReportViewer1.Visible = false;
            this.ReportViewer1.ZoomMode = Microsoft.Reporting.WinForms.ZoomMode.PageWidth;
            this.ReportViewer1.ReportRefresh += new System.ComponentModel.CancelEventHandler(this.ReportViewer1_ReportRefresh);
            // 
            // ExportDatedEllavan
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1184, 761);
            this.Controls.Add(this.ReportViewer2);
            this.Controls.Add(this.ReportViewer1);
            this.DoubleBuffered = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ExportDatedEllavan";
            this.ShowInTaskbar = false;
            this.Text = "Export Dated Ellavan";
            this.Load += new System.EventHandler(this.ExportDatedEllavan_Load);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.ExportDatedEllavan_HelpRequested);
            ((System.ComponentModel.ISupportInitialize)(this.firearmsInventoryBindingSource)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
