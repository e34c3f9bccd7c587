/*
 * Shows a date-bounded report in a docked ReportViewer that renders an embedded RDLC definition.
 * The constructor builds the viewer, stores the license flag and store table in shared static
 * state on Client, and turns the Showing option into a filter fragment plus a printing flag. The
 * caller must assign startDate and endDate before the form loads. Loading fetches rows through
 * FillPagedTable, binds them under the ProgramInfo.ReportDataSource name and sets the report
 * parameters. The viewer's refresh event fetches and rebinds the rows again with the same filter
 * and dates.
 */
using TelvoLio;
using TelvoLio.Utility;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.SuperGrid;
using Microsoft.Reporting.WinForms;
using TelvoLio.NFA;
using DataAccess;

namespace TelvoLio.CreationReports
{
    public class DatedCreationBB : OfficeForm
    {
        DataTable dtblReport = new DataTable();
        DataSet dSet = new DataSet(ProgramInfo.ReportDataSource);
        SqlDataAccess ManDb = new SqlDataAccess();
        /// <summary>
        /// These are public and unchecked. They are read on load and on every refresh, and go both
        /// to the query and to the pStartDate and pEndDate parameters, so they must be set before
        /// the form is shown.
        /// </summary>
        public string startDate;
        public string endDate;
        bool Printing = false;
        /// <summary>
        /// Stays empty for the default "ALL" and for any value the constructor's switch does not
        /// match.
        /// </summary>
        string pShowing = string.Empty;
        private System.ComponentModel.IContainer components = null;
        private Microsoft.Reporting.WinForms.ReportViewer ReportViewer1;

        /// <summary>
        /// InitializeReportViewer runs first so the viewer exists before anything else.
        /// Client._FullFFL and Client.StoreINF are then overwritten for every other reader of that
        /// shared state.
        /// </summary>
        public DatedCreationBB(bool FullFFL, DataTable StoreInfo, string Showing = ("ALL"))
        {
            InitializeReportViewer();
            Client._FullFFL = FullFFL;
            Client.StoreINF = StoreInfo;
            // Matching is exact and case-sensitive. "MANUFACTURED" yields "in_manufactured = 1 "
            // and "CONV/PARTS" yields "in_manufactured = 0 ". "LOGGED" yields "in_logout < 1 " and
            // is the only case that sets Printing to true.
            switch (Showing)
            {
                case "MANUFACTURED":
                    {
                        this.pShowing = "in_manufactured = 1 " ;
                        break;
                    }

                case "CONV/PARTS":
                    {
                        this.pShowing = "in_manufactured = 0 ";
                        break;
                    }

                case "LOGGED":
                    {
                        this.pShowing = "in_logout < 1 ";
                        Printing = true;
                        break;
                    }
            }
        }

        private void DatedCreationBB_Load(object sender, System.EventArgs e)
        {
            // The last argument is true whenever the "PrintPartsConv:" check returns non-zero. The
            // other two checks are passed through as returned.
            dtblReport = ManDb.FillPagedTable(pShowing, Client.CheckAssyBi("Printing:"), Client.CheckAssyBi("Processing Errors:"),startDate, endDate, Client.CheckAssyBi("PrintPartsConv:") != 0);
            // The DataSet is empty at this point, so the new table lands at index 0, which the
            // next line relies on.
            dSet.Tables.Add(dtblReport);
            ReportDataSource rds = new ReportDataSource(ProgramInfo.ReportDataSource, dSet.Tables[0]);
            this.ReportViewer1.LocalReport.DataSources.Clear();
            this.ReportViewer1.LocalReport.DataSources.Add(rds);
            List<ReportParameter> reportParameter = new List<ReportParameter>();
            // Assumes StoreINF has at least one row with ds_license and ds_name columns; an empty
            // table throws here.
            reportParameter.Add(new ReportParameter(ProgramInfo.RptPrmNm_DealerLicense, Client.StoreINF.Rows[0]["ds_license"].ToString()));
            reportParameter.Add(new ReportParameter(ProgramInfo.RptPrmNm_StoreName, Client.StoreINF.Rows[0]["ds_name"].ToString()));
            // Passed as the text "True" or "False", and it is "True" only for the LOGGED option.
            reportParameter.Add(new ReportParameter("pPrinting", Printing.ToString()));
            if (Client._FullFFL)
            {
                reportParameter.Add(new ReportParameter(ProgramInfo.RptPrmNm_Exp_Print, "yes"));
            }
            else
            {
                reportParameter.Add(new ReportParameter(ProgramInfo.RptPrmNm_Exp_Print, "no"));
            }
            reportParameter.Add(new ReportParameter("pStartDate", startDate));
            reportParameter.Add(new ReportParameter("pEndDate", endDate));
            this.ReportViewer1.LocalReport.SetParameters(reportParameter);
            this.ReportViewer1.RefreshReport();
        }

        private void ReportViewer1_ReportRefresh(object sender, CancelEventArgs e)
        {
            // Emptying and detaching the previous table before adding the new one keeps the
            // refetched table at index 0. It also keeps the DataSet from holding two tables.
            dtblReport.Clear();
            dSet.Tables.Clear();
            // Report parameters are not set again here. Only the data is refetched, with the same
            // filter and dates as on load.
            dtblReport = ManDb.FillPagedTable(pShowing, Client.CheckAssyBi("Printing:"), Client.CheckAssyBi("Processing Errors:"), startDate, endDate, Client.CheckAssyBi("PrintPartsConv:") != 0);
            dSet.Tables.Add(dtblReport);
            ReportDataSource dDataSource = new ReportDataSource(ProgramInfo.ReportDataSource, dSet.Tables[0]);
            this.ReportViewer1.LocalReport.DataSources.Clear();
            this.ReportViewer1.LocalReport.DataSources.Add(dDataSource);
            this.ReportViewer1.RefreshReport();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeReportViewer()
        {
            // A placeholder source with a null value is registered under the same name. Load and
            // refresh clear it and bind the real table.
            ReportDataSource reportDataSource1 = new Microsoft.Reporting.WinForms.ReportDataSource();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DatedCreationBB));
            this.ReportViewer1 = new Microsoft.Reporting.WinForms.ReportViewer();
            this.SuspendLayout();
            // 
            // ReportViewer1
            // 
            this.ReportViewer1.Dock = System.Windows.Forms.DockStyle.Fill;
            reportDataSource1.Name = ProgramInfo.ReportDataSource;
            reportDataSource1.Value = null;
            this.ReportViewer1.LocalReport.DataSources.Add(reportDataSource1);
            // The report layout comes from an assembly-embedded resource, so a renamed or moved
            // .rdlc fails only at run time.
            this.ReportViewer1.LocalReport.ReportEmbeddedResource = "TelvoLio.Reporting.CreationReports.ManufacturerRecord.rdlc";
            this.ReportViewer1.Location = new System.Drawing.Point(0, 0);
            this.ReportViewer1.Name = "ReportViewer1";
            this.ReportViewer1.Size = new System.Drawing.Size(833, 541);
            this.ReportViewer1.SizeToReportContent = true;
            this.ReportViewer1.ZoomMode = Microsoft.Reporting.WinForms.ZoomMode.Percent;
            this.ReportViewer1.ReportRefresh += new System.ComponentModel.CancelEventHandler(this.ReportViewer1_ReportRefresh);
            // 
            // DatedCreationBB
            // 
            this.ClientSize = new System.Drawing.Size(833, 541);
            this.Controls.Add(this.ReportViewer1);
            this.DoubleClickEnabled = false;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject(ProgramInfo.AppIcon)));
            this.Name = "Form1";
            this.HelpButton = false;
            this.Text = "Preview";
            this.Load += new System.EventHandler(this.DatedCreationBB_Load);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.ManufacturerRecord_HelpRequested);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Opens the manufacturing reports help page when help is requested on the form, for
        /// example by pressing F1.
        /// </summary>
        private void ManufacturerRecord_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Client.ShowHelpTopic("manufacturing_reports.html#multiple_manufacturing_record");
        }
    }
}
