/*
 * A Windows form that shows a bound book report in a ReportViewer. The constructor maps the
 * Showing text to a one-letter book type and stores the FFL flag and store info in Global. Load
 * then fills a table for that type, binds it under the "dsLabels" name, and sets the address,
 * FullFFL and header parameters before rendering. Each viewer refresh replaces the table with a
 * newly fetched one and binds it again.
 */
namespace   TelvoLio.CreationReports
{
    using global::DataAccess;
    using DevComponents.DotNetBar;
    using TelvoLio.Core;
    using TelvoLio.Utility;
    using Microsoft.Reporting.WinForms;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    public class CreationBB : OfficeForm
    {
        private DataTable labelTable;
        private DataSet labelSet;
        private SqlDataAccess database;
        private bool fullFfl;
        private string bookType;
        private IContainer components;
        private ReportViewer reportViewer;

        /// <summary>
        /// Showing must match one of four exact titles; any other value, including the default
        /// "ALL", leaves bookType empty. StoreInfo needs at least one row with StoreAddr1 and
        /// StoreAddr2 columns, since Load reads Rows[0] from it.
        /// </summary>
        public CreationBB(bool FullFFL, DataTable StoreInfo, string Showing = "ALL")
        {
            this.labelTable = new DataTable();
            this.labelSet = new DataSet("dsLabels");
            this.database = new SqlDataAccess();
            this.fullFfl = false;
            this.bookType = string.Empty;
            this.InitializeComponent();
            Global._FullFFL = FullFFL;
            Global._StoreInfoDT = StoreInfo;
            if (Showing.Equals("Acquisition Bound Book"))
            {
                this.bookType = "A";
            }
            else if (Showing.Equals("Acquisition Bound Book-Vendor"))
            {
                this.bookType = "V";
            }
            else if (Showing.Equals("Permanent Bound Book"))
            {
                this.bookType = "P";
                this.fullFfl = false;
            }
            else if (Showing.Equals("Disposition Bound Book"))
            {
                this.bookType = "D";
            }
        }

        private void CreationBB_Load(object sender, EventArgs e)
        {
            // The book type chosen in the constructor goes straight to the query; the remaining
            // arguments are fixed.
            this.labelTable = this.database.FillPagedTable(this.bookType, 0, 1, "", "", true);
            this.labelSet.Tables.Add(this.labelTable);
            ReportDataSource reportDataSource = new ReportDataSource("dsLabels", this.labelSet.Tables[0]);
            // Clearing first removes the null-valued placeholder added in InitializeComponent, so
            // only the filled table stays bound.
            this.reportViewer.LocalReport.DataSources.Clear();
            this.reportViewer.LocalReport.DataSources.Add(reportDataSource);
            List<ReportParameter> parameters = new List<ReportParameter>();
            parameters.Add(new ReportParameter("p16", Global._StoreInfoDT.Rows[0]["StoreAddr1"].ToString()));
            parameters.Add(new ReportParameter("p15", Global._StoreInfoDT.Rows[0]["StoreAddr2"].ToString()));
            parameters.Add(new ReportParameter("FullFFL", this.fullFfl.ToString()));
            // The header follows Global.PermanentEllaVan, not bookType.
            if (Global.PermanentEllaVan)
            {
                parameters.Add(new ReportParameter("BBHeader", "Permanent Bound Book"));
            }
            else
            {
                parameters.Add(new ReportParameter("BBHeader", "NonPermanent Bound Book"));
            }
            // Every parameter name here must be declared in the embedded report. The values are
            // strings, so fullFfl is passed as "True" or "False".
            this.reportViewer.LocalReport.SetParameters(parameters);
            this.reportViewer.RefreshReport();
        }

        private void reportViewer_ReportRefresh(object sender, CancelEventArgs e)
        {
            // The old table is disposed and the set emptied so that Tables[0] below refers to the
            // new table, not the one from Load.
            this.labelTable.Dispose();
            this.labelSet.Tables.Clear();
            this.labelTable = this.database.FillPagedTable(this.bookType, 4, 5, "", "", true);
            this.labelSet.Tables.Add(this.labelTable);
            ReportDataSource reportDataSource = new ReportDataSource("dsLabels", this.labelSet.Tables[0]);
            this.reportViewer.LocalReport.DataSources.Clear();
            this.reportViewer.LocalReport.DataSources.Add(reportDataSource);
            this.reportViewer.RefreshReport();
        }

        private void CreationBB_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            HelpLauncher.Show(ClassExtenders.HelpTopics.GetTopic("Add_Holidays"));
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Docks the viewer over the whole form, points it at the embedded BBLabels report
        /// definition and wires the Load, HelpRequested and ReportRefresh handlers.
        /// </summary>
        private void InitializeComponent()
        {
            ReportDataSource item = new ReportDataSource();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(CreationBB));
            this.reportViewer = new ReportViewer();
            this.SuspendLayout();
            this.reportViewer.Dock = DockStyle.Fill;
            item.Name = "dsLabels";
            item.Value = null;
            this.reportViewer.LocalReport.DataSources.Add(item);
            this.reportViewer.LocalReport.ReportEmbeddedResource = "BBReports.BBLabels.rdlc";
            this.reportViewer.Location = new Point(0, 0);
            this.reportViewer.Name = "reportViewer";
            this.reportViewer.Size = new Size(0x3c0, 0x200);
            this.reportViewer.TabIndex = 0x5f;
            this.reportViewer.ZoomMode = ZoomMode.Percent;
            this.reportViewer.ReportRefresh += new CancelEventHandler(this.reportViewer_ReportRefresh);
            this.ClientSize = new Size(0x3b8, 0x1fb);
            this.Controls.Add(this.reportViewer);
            this.EnableGlass = false;
            this.Icon = ((Icon)resources.GetObject("$this.Icon"));
            this.Text = "Create New EllaVan Reports";
            this.MaximizeBox = false;
            this.Name = "Labels";
            this.Load += new EventHandler(this.CreationBB_Load);
            this.HelpRequested += new HelpEventHandler(this.CreationBB_HelpRequested);
            this.ResumeLayout(false);
        }
    }
}
