/*
 * A WinForms report window that picks a stored procedure from the Showing and NFA arguments, runs
 * it on Load, binds the result under the data source name "dsEllavan" and shows one of four report
 * viewers, chosen by the Cnty and DetailView values in the first StoreInfo row. The constructor
 * stores FullFFL, StoreInfo and dros on GlobalFunction and ReportFunction, and Load reads them
 * back to build the report parameters. Each viewer's ReportRefresh handler reruns the same
 * procedure and rebinds only that viewer, without setting parameters again. rptData and rptSet are
 * shared by Load and all four refresh handlers.
 */
using DevComponents.DotNetBar;
using Microsoft.Reporting.WinForms;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using TelvoLio.Utility;

namespace TelvoLio.Standard
{
    public partial class ReportEllavan : OfficeForm
    {
        #region Varheader declaration
        /// <summary>
        /// Holds the latest procedure result; each refresh handler empties it and then replaces the
        /// reference with a freshly fetched table.
        /// </summary>
        private DataTable rptData = new DataTable();
        /// <summary>
        /// Every data source is registered under "dsEllavan", the name the designer also gives
        /// the viewers' data sources.
        /// </summary>
        private System.Data.DataSet rptSet = new DataSet("dsEllavan");
        /// <summary>
        /// Stays empty unless Showing matches one of the four cases in the constructor; every data
        /// load runs this procedure.
        /// </summary>
        private string SPName = string.Empty;
                
        private DBConnect dbConn = new DBConnect("EllavanReports");
        /// <summary>
        /// True only for "SUMMARY"; Load passes it as the AllSummary parameter.
        /// </summary>
        private bool Combined = false;
        #endregion Varheader declaration

        #region Constructor
        public ReportEllavan(bool FullFFL, DataTable StoreInfo, bool dros, bool NFA, string Showing = "ALL")
        {
            // These are set before InitializeComponent and are read back in Load, not kept on this
            // instance.
            GlobalFunction.IsFullFfl = FullFFL;
            ReportFunction.StoreInfo = StoreInfo;
            ReportFunction.DROs = dros;

            // Example: Showing "DETAIL" with NFA true selects getEllavanNFAAllTransactionsDetail.
            // Any other Showing value leaves SPName empty and Combined false.
            switch (Showing)
            {
                case "ALL":
                    SPName = NFA ? "getEllavanNFAAllTransactions" : "getEllavanAllTransactions";
                    break;

                case "DETAIL":
                    SPName = NFA ? "getEllavanNFAAllTransactionsDetail" : "getEllavanAllTransactionsDetail";
                    break;

                case "SUMMARY":
                    SPName = NFA ? "getEllavanNFAAllTransactionsSummary" : "getEllavanAllTransactionsSummary";
                    Combined = true;
                    break;

                case "QTYSUMMARY":
                    SPName = NFA ? "getEllavanNFAAllTransactionsQtySummary" : "getEllavanAllTransactionsQtySummary";
                    break;
            }

            InitializeComponent();
        }
        #endregion Constructor

        #region Form control events
        private void ReportEllavan_Load(object sender, EventArgs e)
        {
            rptData = AdoUtility.GetReportDataTable(dbConn, SPName, 0, 5, "", "", "", false);

            // Load adds to rptSet without clearing it, so Tables[0] on the next line is this table
            // only because rptSet starts empty.
            rptSet.Tables.Add(rptData);

            ReportDataSource reportDataSource = new ReportDataSource("dsEllavan", rptSet.Tables[0]);

            // Define report paramters
            List<ReportParameter> reportParameters = new List<ReportParameter>();
            // StoreInfo must have at least one row with EllavanType, rptDate, Cnty and
            // DetailView columns, or building the parameters fails.
            reportParameters.Add(new ReportParameter("EllavanType", ReportFunction.StoreInfo.Rows[0]["EllavanType"].ToString()));
            reportParameters.Add(new ReportParameter("rptDate", ReportFunction.StoreInfo.Rows[0]["rptDate"].ToString()));
            // bool.ToString yields "True" or "False" here, unlike the "1"/"0" strings used for the
            // other flags.
            reportParameters.Add(new ReportParameter("AllSummary", Combined.ToString()));
            reportParameters.Add(new ReportParameter("FullFFL", GlobalFunction.IsFullFfl ? "1" : "0"));
            reportParameters.Add(new ReportParameter("DROs", ReportFunction.DROs ? "1" : "0"));
            // Only "Y" maps to "1"; any other Cnty value, including "N", sends "0".
            reportParameters.Add(new ReportParameter("Cnty", ReportFunction.StoreInfo.Rows[0]["Cnty"].ToString() == "Y" ? "1" : "0"));

            // Viewer choice: Cnty "N" with DetailView "Y" uses ReportViewer5, Cnty "N" otherwise
            // uses ReportViewer2, any other Cnty with DetailView "Y" uses ReportViewer3, and the
            // rest use ReportViewer1.
            if (ReportFunction.StoreInfo.Rows[0]["Cnty"].ToString() == "N")
            {
                // UseTM is added only on this branch, so only ReportViewer2 and ReportViewer5
                // receive it.
                reportParameters.Add(new ReportParameter("UseTM", GlobalSetting.Use_TMProb ? "1" : "0"));

                if (ReportFunction.StoreInfo.Rows[0]["DetailView"].ToString() == "Y")
                {
                    ReportViewer5.ZoomMode = ZoomMode.FullPage;
                    ReportViewer5.Visible = true;
                    // Clearing first drops any source the designer attached, so the report sees
                    // only the freshly loaded table under "dsEllavan".
                    ReportViewer5.LocalReport.DataSources.Clear();
                    ReportViewer5.LocalReport.DataSources.Add(reportDataSource);
                    ReportViewer5.LocalReport.SetParameters(reportParameters);
                    ReportViewer5.RefreshReport();
                    // Returning keeps the other viewers hidden; all four are docked to fill the
                    // same area and start invisible.
                    return;
                }

                ReportViewer2.ZoomMode = ZoomMode.FullPage;
                ReportViewer2.Visible = true;
                ReportViewer2.LocalReport.DataSources.Clear();
                ReportViewer2.LocalReport.DataSources.Add(reportDataSource);
                ReportViewer2.LocalReport.SetParameters(reportParameters);
                ReportViewer2.RefreshReport();
                return;
            }

            if (ReportFunction.StoreInfo.Rows[0]["DetailView"].ToString() == "Y")
            {
                ReportViewer3.ZoomMode = ZoomMode.FullPage;
                ReportViewer3.Visible = true;
                ReportViewer3.LocalReport.DataSources.Clear();
                ReportViewer3.LocalReport.DataSources.Add(reportDataSource);
                ReportViewer3.LocalReport.SetParameters(reportParameters);
                ReportViewer3.RefreshReport();
                return;
            }

            // Load h2RDLC report
            ReportViewer1.ZoomMode = ZoomMode.FullPage;
            ReportViewer1.Visible = true;
            ReportViewer1.LocalReport.DataSources.Clear();
            ReportViewer1.LocalReport.DataSources.Add(reportDataSource);
            ReportViewer1.LocalReport.SetParameters(reportParameters);
            ReportViewer1.RefreshReport();
        }

        /// <summary>
        /// Refresh handler for ReportViewer1. Clearing rptSet before adding the new table keeps the
        /// fresh result at Tables[0].
        /// </summary>
        private void ReportEllavan_Load_Data(object sender, CancelEventArgs e)
        {
            // Empties the rows of the old table before the reference is swapped for the new fetch.
            rptData.Clear();
            rptSet.Tables.Clear();

            rptData = AdoUtility.GetReportDataTable(dbConn, SPName, 0, 5, "", "", "", false);

            rptSet.Tables.Add(rptData);

            ReportDataSource reportDataSource = new ReportDataSource("dsEllavan", rptSet.Tables[0]);

            ReportViewer1.LocalReport.DataSources.Clear();
            ReportViewer1.LocalReport.DataSources.Add(reportDataSource);
            ReportViewer1.RefreshReport();
        }

        /// <summary>
        /// Same refetch and rebind as the ReportViewer1 handler, applied to ReportViewer3.
        /// </summary>
        private void ReportEllavan_Load_Detail(object sender, CancelEventArgs e)
        {
            rptData.Clear();
            rptSet.Tables.Clear();

            rptData = AdoUtility.GetReportDataTable(dbConn, SPName, 0, 5, "", "", "", false);

            rptSet.Tables.Add(rptData);

            ReportDataSource reportDataSource = new ReportDataSource("dsEllavan", rptSet.Tables[0]);

            ReportViewer3.LocalReport.DataSources.Clear();
            ReportViewer3.LocalReport.DataSources.Add(reportDataSource);
            ReportViewer3.RefreshReport();
        }

        /// <summary>
        /// Same refetch and rebind, applied to ReportViewer2.
        /// </summary>
        private void ReportEllavan_Load_Common(object sender, CancelEventArgs e)
        {
            rptData.Clear();
            rptSet.Tables.Clear();

            rptData = AdoUtility.GetReportDataTable(dbConn, SPName, 0, 5, "", "", "", false);

            rptSet.Tables.Add(rptData);

            ReportDataSource reportDataSource = new ReportDataSource("dsEllavan", rptSet.Tables[0]);

            ReportViewer2.LocalReport.DataSources.Clear();
            ReportViewer2.LocalReport.DataSources.Add(reportDataSource);
            ReportViewer2.RefreshReport();
        }

        /// <summary>
        /// Same refetch and rebind, applied to ReportViewer5.
        /// </summary>
        private void ReportEllavan_Load_Disp(object sender, CancelEventArgs e)
        {
            rptData.Clear();
            rptSet.Tables.Clear();

            rptData = AdoUtility.GetReportDataTable(dbConn, SPName, 0, 5, "", "", "", false);

            rptSet.Tables.Add(rptData);

            ReportDataSource reportDataSource = new ReportDataSource("dsEllavan", rptSet.Tables[0]);

            ReportViewer5.LocalReport.DataSources.Clear();
            ReportViewer5.LocalReport.DataSources.Add(reportDataSource);
            ReportViewer5.RefreshReport();
        }

        /// <summary>
        /// Reuses an open form named "HelpForm" if one exists; the instance created on the next
        /// line is shown only when none is open.
        /// </summary>
        private void ReportEllavan_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            TelvoLio.WebHelp.HelpForm helpForm = new TelvoLio.WebHelp.HelpForm();

            foreach (System.Windows.Forms.Form frm in System.Windows.Forms.Application.OpenForms)
            {
                if (frm.Name == "HelpForm")
                {
                    helpForm = frm as TelvoLio.WebHelp.HelpForm;
                    break;
                }
            }

            helpForm.Text = "Ellavan Report Help";

            helpForm.Show();

            helpForm.Activate();

            // Set after Show so an existing help window that was minimized is restored.
            helpForm.WindowState = System.Windows.Forms.FormWindowState.Normal;

            helpForm.BringToFront();

            helpForm.Focus();
        }

        /// <summary>
        /// components owns the binding source created in InitializeComponent, so it is disposed
        /// along with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion Form control events
    }
}
