/*
 * Shows, in a local report viewer, the rows returned by SQLFunctions.SQLFunctionFFLReports for a
 * start and end day. The constructor writes its flags into GV and picks a query variant key; Load
 * reads startDate and endDate, so callers set those public fields before the form is shown. Load
 * queries, binds the table under the name "Ellavan" and sets every report parameter. A viewer
 * refresh re-queries and rebinds the data but leaves the parameters from Load in place.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using Microsoft.Reporting.WinForms;
using System.Data.SqlClient;
using Dapper;
using DevComponents.DotNetBar.SuperGrid;
using System.Drawing;
using TelvoLio.WebHelp;
using TelvoLio.Utility;

namespace TelvoLio.AlveNiaDated
{
    /// <summary>
    /// Dated ellavan report.
    /// Shows the ellavan entries for a range of days.
    /// </summary>
    public class ReportSMDatedEllavan : OfficeForm
    {
        public string startDate;
        public string endDate;
        /// <summary>
        /// Query variant key sent to the report query; it stays empty when Showing is not "ALL",
        /// "STORE_COPY1" or "STORE_COPY2".
        /// </summary>
        string showing = string.Empty;
        DBConnect db;
        /// <summary>
        /// True only for "STORE_COPY2"; it reaches the report as the "SecondCopy" parameter.
        /// </summary>
        bool secondCopy = false;

        private IContainer components;
        private ReportViewer MyReport;
        private BindingSource FirearmsSMBindingSource;


        /// <summary>
        /// Ellavan Report
        /// <param name="FullFFL">Whether or not this is a Dealer or Collector FFL</param>
        /// <param name="StoreInfo">The stores information we want to use</param>
        /// <param name="dros">Whether to use the DROS ellavan or not (used for non-typical ellavans)</param>
        /// <param name="NFA">Whether this ellavan displays NFA Firearms or not</param>
        /// <param name="Showing">If we are showing for all stores or just a single store</param>
        /// </summary>
        public ReportSMDatedEllavan(bool FullFFL, DataTable StoreInfo, bool dros, bool NFA, string Showing = "ALL")
        {
            db = new DBConnect("DALNOREL");
            // Load reads these values back from GV, not from the constructor arguments.
            GV.FullFFL = FullFFL;
            GV.StoreInfo = StoreInfo;
            GV.DROS = dros;
            GV.NFA = NFA;

            ///If we are doing this for a specific store, do those switches
            ///here
            if (Showing == "ALL")
                showing = GV.FullFFL ? "Full_FFL_Copy_One" : "Collector_Bottom_Page";
            else if (Showing == "STORE_COPY1")
                showing = GV.FullFFL ? "Full_FFL_Copy_One" : "Collector_Bottom_Page";
            else if (Showing == "STORE_COPY2")
            {
                // For example, FullFFL true gives "Full_FFL_Copy_Two" and false gives
                // "Collector_Top_Page".
                showing = GV.FullFFL ? "Full_FFL_Copy_Two" : "Collector_Top_Page";
                secondCopy = true;
            }

            InitializeComponent();
        }
        /// <summary>
        /// Shared by Load and the refresh handler, which both read and replace its single table.
        /// </summary>
        DataSet DS = new DataSet("Ellavan");
        DataTable DT = new DataTable();

        private void ReportSMDatedEllavan_Load(object sender, EventArgs e)
        {
            string filter = "";

            // The filter is always empty here, so only the variant key and the date range narrow
            // the rows.
            DT = SQLFunctions.SQLFunctionFFLReports(db, showing, GV.MainTable, GV.TransferTable, startDate, endDate, filter, GV.DROSEnabled);

            #region Add Data
            // The load handler adds to the shared dataset without clearing it, so the refresh
            // handler is the only path that resets it. The data source name "Ellavan" must match
            // the dataset name in the embedded report.
            DS.Tables.Add(DT);
            ReportDataSource RDS = new ReportDataSource("Ellavan", DS.Tables[0]);
            List<ReportParameter> LPM = new List<ReportParameter>();
            // Only the first row of StoreInfo is read, so an empty StoreInfo table throws here.
            LPM.Add(new ReportParameter(VariablesReport.FFLStore, GV.StoreInfo.Rows[0]["FFLNumber"].ToString()));
            LPM.Add(new ReportParameter(VariablesReport.FFLExpire, GV.StoreInfo.Rows[0]["Expire"].ToString()));
            // bool.ToString yields "True" or "False", the same strings passed for the DROS and NFA
            // parameters.
            LPM.Add(new ReportParameter("SecondCopy", secondCopy.ToString()));
            if (GV.DROS)
                LPM.Add(new ReportParameter(VariablesReport.DROS, "True"));
            else
                LPM.Add(new ReportParameter(VariablesReport.DROS, "False"));
            if (GV.NFA)
                LPM.Add(new ReportParameter("NFA", "True"));
            else
                LPM.Add(new ReportParameter("NFA", "False"));
            LPM.Add(new ReportParameter(VariablesReport.StartDay, startDate));
            LPM.Add(new ReportParameter(VariablesReport.EndDay, endDate));
            #endregion

            #region Print Report
            MyReport.ZoomMode = Microsoft.Reporting.WinForms.ZoomMode.PageWidth;
            MyReport.ShowParameterPrompts = false;
            // Clearing first drops the design-time binding-source entry also named "Ellavan", so
            // only the queried table is bound.
            MyReport.LocalReport.DataSources.Clear();
            MyReport.LocalReport.DataSources.Add(RDS);
            // Parameters are set before RefreshReport so the first render already uses them.
            MyReport.LocalReport.SetParameters(LPM);
            MyReport.RefreshReport();
            #endregion
        }

        private void ReportAlveNiaForm_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            HelpForm frm = new HelpForm();
            // If no open form has this title, the new HelpForm created above is shown instead.
            foreach (Form fm in Application.OpenForms)
            {
                if (fm.Text == "CMFReportWeb")
                {
                    frm = fm as HelpForm;
                    break;
                }
            }
            frm.HelpTopic = VariablesWeb.helpSimp;
            frm.BringToFront();
            frm.WindowState = FormWindowState.Normal;
            frm.Activate();
            frm.Show();
        }

        private void MyReport_ReportRefresh(object sender, CancelEventArgs e)
        {
            // Both the table and the dataset are cleared so the table at index 0 is the fresh
            // query result.
            DT.Clear();
            DS.Tables.Clear();
            string filter = "";

            DT = SQLFunctions.SQLFunctionFFLReports(db, showing, GV.MainTable, GV.TransferTable, startDate, endDate, filter, GV.DROSEnabled);

            #region Add Data
            DS.Tables.Add(DT);
            ReportDataSource RDS = new ReportDataSource("Ellavan", DS.Tables[0]);

            // Only the data source is replaced; the parameters set in Load stay on the
            // LocalReport.
            MyReport.LocalReport.DataSources.Clear();
            MyReport.LocalReport.DataSources.Add(RDS);
            MyReport.RefreshReport();

            #endregion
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
        /// Docks the viewer to the embedded report definition and wires the Load, HelpRequested and
        /// ReportRefresh handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            ReportDataSource reportDataSource1 = new ReportDataSource();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ReportSMDatedEllavan));
            this.FirearmsSMBindingSource = new BindingSource(this.components);
            this.MyReport = new ReportViewer();
            ((ISupportInitialize)(this.FirearmsSMBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // FirearmsSMBindingSource
            // 
            this.FirearmsSMBindingSource.DataSource = typeof(global::FirearmsSM);
            // 
            // MyReport
            // 
            this.MyReport.Dock = DockStyle.Fill;
            reportDataSource1.Name = "Ellavan";
            reportDataSource1.Value = this.FirearmsSMBindingSource;
            this.MyReport.LocalReport.DataSources.Add(reportDataSource1);
            this.MyReport.LocalReport.ReportEmbeddedResource = "TelvoLio.AlveNiaDated.ReportSMDatedEllavan.rdlc";
            this.MyReport.Location = new Point(0, 0);
            this.MyReport.Name = "MyReport";
            this.MyReport.Size = new Size(984, 561);
            this.MyReport.TabIndex = 0;
            this.MyReport.ZoomMode = Microsoft.Reporting.WinForms.ZoomMode.PageWidth;
            this.MyReport.ReportRefresh += new CancelEventHandler(this.MyReport_ReportRefresh);
            // 
            // ReportSMDatedEllavan
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(984, 561);
            this.Controls.Add(this.MyReport);
            this.DoubleBuffered = true;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ReportSMDatedEllavan";
            this.ShowIcon = false;
            this.Text = "ReportSMDatedEllavan";
            this.TitleText = "Ellavan Report";
            this.Load += new EventHandler(this.ReportSMDatedEllavan_Load);
            this.HelpRequested += new HelpEventHandler(this.ReportAlveNiaForm_HelpRequested);
            ((ISupportInitialize)(this.FirearmsSMBindingSource)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
