/*
 * Runs a dated report query and shows the result in one of four report viewers. The constructor
 * picks the SQL from the Showing and FullFFL arguments and stores its flags in AppGlobals. On
 * load, the query runs with startDate and endDate, and the result goes into a DataSet. Report
 * parameters are built from row 0 of the store info table, and the State and NFA columns decide
 * which viewer is made visible and bound. Each viewer's refresh handler reruns the same query and
 * rebinds only that viewer.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;
using TelvoLio.WebHelp;
using DevComponents.DotNetBar;
using Dapper;

namespace TelvoLio.StandardDated
{
    public partial class ReportDatedEllavan : OfficeForm
    {
        /// <summary>
        /// Both dates are read in Load and in every refresh handler, so the caller must assign them
        /// before the form loads; they go to Select and also become the report title parameters.
        /// </summary>
        public string startDate;
        public string endDate;

        /// <summary>
        /// Holds the latest query result. Refresh handlers dispose it and clear the DataSet before
        /// adding the new one, so Tables[0] is always the current result.
        /// </summary>
        DataTable bbdt = new DataTable();
        DataSet ellavansDataset = new DataSet("ellavansDataSet");

        /// <summary>
        /// Stays empty when Showing matches none of the switch cases.
        /// </summary>
        string sql = string.Empty;
        DBConnect bndbk = new DBConnect(Resources.StandardDatedCS);
        /// <summary>
        /// Only the "ZERO" choice sets this to false. It reaches the report as bool.ToString text,
        /// so "True" or "False".
        /// </summary>
        private bool hidezerocounts = true;

        /// <summary>
        /// The flags are written to AppGlobals rather than kept on the instance, and Load reads
        /// DROsOnly, NFA and Table1App1 back from there.
        /// </summary>
        public ReportDatedEllavan(bool FullFFL, DataTable StoreInfo, bool dros, bool NFA, string Showing = "ALL")
        {
            AppGlobals.FullFFL = FullFFL;
            AppGlobals.Table1App1 = StoreInfo;
            AppGlobals.DROsOnly = dros;
            AppGlobals.NFA = NFA;
            // Matching is exact and case-sensitive. For example, "ZERO" with FullFFL true picks
            // ZeroFullFFLSql and turns hidezerocounts off.
            switch (Showing)
            {
                case "ALL":
                    if (FullFFL)
                        sql = Resources.AllFullFFLSql;
                    else
                        sql = Resources.AllNotFullFFL;
                    break;
                case "BOUGHT":
                    if (FullFFL)
                        sql = Resources.BoughtFullFFLSql;
                    else
                        sql = Resources.BoughtNotFullFFL;
                    break;
                case "ZERO":
                    if (FullFFL)
                        sql = Resources.ZeroFullFFLSql;
                    else
                        sql = Resources.ZeroNotFullFFL;
                    hidezerocounts = false;
                    break;
                default:
                    break;
            }
            InitializeComponent();
        }

        private void DatedEllavan_Load(object sender, EventArgs e)
        {
            // Only sql and the two dates vary here; the other Select arguments are fixed.
            bbdt = bndbk.Select(sql, 0, 0, startDate, endDate, "", false);
            ellavansDataset.Tables.Add(bbdt);
            // The name "ellavansDataSet" matches the data source name the designer registered. The
            // Clear and Add below replace that designer binding with this table.
            var reportDataSource = new ReportDataSource("ellavansDataSet", ellavansDataset.Tables[0]);
            List<ReportParameter> parameters = new List<ReportParameter>();
            // Assumes the store info table has at least one row; these reads use row 0.
            parameters.Add(new ReportParameter("OwnerName", AppGlobals.Table1App1.Rows[0]["OwnerName"].ToString()));
            parameters.Add(new ReportParameter("StoreIDInfo", AppGlobals.Table1App1.Rows[0]["StoreID"].ToString()));
            parameters.Add(new ReportParameter("HideZero", hidezerocounts.ToString()));
            // DrosVisible and NFAShow come from the constructor flags, while the viewer choice
            // below uses the NFA column of the store row.
            if (AppGlobals.DROsOnly)
            {
                parameters.Add(new ReportParameter("DrosVisible", "true"));
            }
            else
            {
                parameters.Add(new ReportParameter("DrosVisible", "false"));
            }
            if (AppGlobals.NFA == true)
            {
                parameters.Add(new ReportParameter("NFAShow", "true"));
            }
            else
            {
                parameters.Add(new ReportParameter("NFAShow", "false"));
            }
            parameters.Add(new ReportParameter("ReportTitleLastRun", startDate));
            parameters.Add(new ReportParameter("ReportTitleLastEnd", endDate));

            // Viewer choice: State "CA" with NFA "Y" shows viewer4, other "CA" rows show viewer2,
            // non-"CA" rows with NFA "Y" show viewer3, and all others show viewer1. Viewers 3 and
            // 4 use the NFA report definition. The DROS parameter is added only on the "CA" path.
            if (AppGlobals.Table1App1.Rows[0]["State"].ToString() == "CA")
            {
                if (AppGlobals.DROsOnly)
                {
                    parameters.Add(new ReportParameter("DROS", "true"));
                }
                else
                {
                    parameters.Add(new ReportParameter("DROS", "false"));
                }

                if (AppGlobals.Table1App1.Rows[0]["NFA"].ToString() == "Y")
                {
                    reportViewer4.ZoomMode = ZoomMode.PageWidth;
                    reportViewer4.Visible = true;
                    // Clearing first leaves the viewer with exactly one data source under the
                    // shared name.
                    reportViewer4.LocalReport.DataSources.Clear();
                    reportViewer4.LocalReport.DataSources.Add(reportDataSource);
                    reportViewer4.LocalReport.SetParameters(parameters);
                    reportViewer4.RefreshReport();
                }
                else
                {
                    reportViewer2.ZoomMode = ZoomMode.PageWidth;
                    reportViewer2.Visible = true;
                    reportViewer2.LocalReport.DataSources.Clear();
                    reportViewer2.LocalReport.DataSources.Add(reportDataSource);
                    reportViewer2.LocalReport.SetParameters(parameters);
                    reportViewer2.RefreshReport();
                }
            }
            else if (AppGlobals.Table1App1.Rows[0]["NFA"].ToString() == "Y")
            {
                reportViewer3.ZoomMode = ZoomMode.PageWidth;
                reportViewer3.Visible = true;
                reportViewer3.LocalReport.DataSources.Clear();
                reportViewer3.LocalReport.DataSources.Add(reportDataSource);
                reportViewer3.LocalReport.SetParameters(parameters);
                reportViewer3.RefreshReport();
            }
            else
            {
                reportViewer1.ZoomMode = ZoomMode.PageWidth;
                reportViewer1.Visible = true;
                reportViewer1.LocalReport.DataSources.Clear();
                reportViewer1.LocalReport.DataSources.Add(reportDataSource);
                reportViewer1.LocalReport.SetParameters(parameters);
                reportViewer1.RefreshReport();
            }
        }

        /// <summary>
        /// Reuses an already open form named "HelpForm" if there is one; otherwise the new HelpForm
        /// created here is shown.
        /// </summary>
        private void ReportDatedEllavan_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            HelpForm hp = new HelpForm();
            foreach (Form item in Application.OpenForms)
            {
                if (item.Name == "HelpForm")
                {
                    hp = item as HelpForm;
                    break;
                }
            }
            // Loads the topic, then shows the window maximized and brings it to the front.
            hp.ShowHelpTopic("StandardEllavan.htm#core-inventory-report");
            hp.Show();
            hp.WindowState = FormWindowState.Maximized;
            hp.BringToFront();
            var foo = hp.Focus();
            hp.Activate();
        }

        /// <summary>
        /// Disposes the old table and clears the DataSet, so the fresh result becomes Tables[0]. It
        /// then reruns the stored sql with the same dates and rebinds viewer1. Parameters are not
        /// set again here.
        /// </summary>
        private void reportViewer1_ReportRefresh(object sender, CancelEventArgs e)
        {
            bbdt.Dispose();
            ellavansDataset.Tables.Clear();
            bbdt = bndbk.Select(sql, 0, 0, startDate, endDate, "", false);
            ellavansDataset.Tables.Add(bbdt);
            var reportDataSource = new ReportDataSource("ellavansDataSet", ellavansDataset.Tables[0]);
            reportViewer1.LocalReport.DataSources.Clear();
            reportViewer1.LocalReport.DataSources.Add(reportDataSource);
            reportViewer1.RefreshReport();
        }

        /// <summary>
        /// Same rebuild-and-rebind steps as the viewer1 handler, applied to viewer2.
        /// </summary>
        private void reportViewer2_ReportRefresh(object sender, CancelEventArgs e)
        {
            bbdt.Dispose();
            ellavansDataset.Tables.Clear();
            bbdt = bndbk.Select(sql, 0, 0, startDate, endDate, "", false);
            ellavansDataset.Tables.Add(bbdt);
            var reportDataSource = new ReportDataSource("ellavansDataSet", ellavansDataset.Tables[0]);
            reportViewer2.LocalReport.DataSources.Clear();
            reportViewer2.LocalReport.DataSources.Add(reportDataSource);
            reportViewer2.RefreshReport();
        }

        /// <summary>
        /// Same rebuild-and-rebind steps as the viewer1 handler, applied to viewer3.
        /// </summary>
        private void reportViewer3_ReportRefresh(object sender, CancelEventArgs e)
        {
            bbdt.Dispose();
            ellavansDataset.Tables.Clear();
            bbdt = bndbk.Select(sql, 0, 0, startDate, endDate, "", false);
            ellavansDataset.Tables.Add(bbdt);
            var reportDataSource = new ReportDataSource("ellavansDataSet", ellavansDataset.Tables[0]);
            reportViewer3.LocalReport.DataSources.Clear();
            reportViewer3.LocalReport.DataSources.Add(reportDataSource);
            reportViewer3.RefreshReport();
        }

        /// <summary>
        /// Same rebuild-and-rebind steps as the viewer1 handler, applied to viewer4.
        /// </summary>
        private void reportViewer4_ReportRefresh(object sender, CancelEventArgs e)
        {
            bbdt.Dispose();
            ellavansDataset.Tables.Clear();
            bbdt = bndbk.Select(sql, 0, 0, startDate, endDate, "", false);
            ellavansDataset.Tables.Add(bbdt);
            var reportDataSource = new ReportDataSource("ellavansDataSet", ellavansDataset.Tables[0]);
            reportViewer4.LocalReport.DataSources.Clear();
            reportViewer4.LocalReport.DataSources.Add(reportDataSource);
            reportViewer4.RefreshReport();
        }
    }
}
