using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using TelvoLio.WebHelp;
using Microsoft.Reporting.WinForms;

namespace TelvoLio.NFAReportStandard
{
    public class ReportNFAEllavan : OfficeForm
    {
        private DataTable dtbl;
        private DataSet ds;
        private string ReportType;
        private DBConnect DB;
        private bool FullSchedule;

        private IContainer components;
        private ReportViewer reportViewerExternalLicensee;
        private ReportViewer reportViewerDemoVersion;
        private BindingSource bindingSource;
        private ReportViewer reportViewerNoLicensee01;
        private ReportViewer reportViewerNoLicensee02;

        public ReportNFAEllavan(bool FullFFL, DataTable StoreInfo, bool dros, string Showing = "ALL")
        {
            dtbl = new DataTable();
            ds = new DataSet("ds");
            ReportType = string.Empty;
            DB = new DBConnect("NFAEntriesSM");
            FullSchedule = false;
            GlobalVars.ReelApp = FullFFL;
            GlobalVars.companyinfotable = StoreInfo;
            GlobalVars.dros = dros;
            if (Showing.Equals("HIDDEN"))
            {
                ReportType = "EllavanHidden";
            }
            else if (Showing.Equals("Class III Only"))
            {
                ReportType = "Ellavan";
            }
            else if (Showing.Equals("Pending Class III"))
            {
                ReportType = "EllavanPendingClass3";
                FullSchedule = true;
            }
            else if (Showing.Equals("Approved Class III"))
            {
                ReportType = "EllavanApprovedClass3";
            }
            InitializeComponent();
        }

        private void ReportNFAEllavan_Load(object sender, EventArgs e)
        {
            dtbl = DB.GetNFAEllavan(ReportType);
            ds.Tables.Add(dtbl);
            ReportDataSource rds = new ReportDataSource("ds", ds.Tables[0]);
            DataRow storeRow = GlobalVars.companyinfotable.Rows[0];
            List<ReportParameter> parameters = new List<ReportParameter>();
            parameters.Add(new ReportParameter("Company", storeRow["Company_Name"].ToString()));
            parameters.Add(new ReportParameter("License", storeRow["License_No"].ToString()));
            parameters.Add(new ReportParameter("HideSchedule", FullSchedule.ToString()));
            if (GlobalVars.dros)
            {
                parameters.Add(new ReportParameter("isDROS", "1"));
            }
            else
            {
                parameters.Add(new ReportParameter("isDROS", "0"));
            }
            if (GlobalVars.ReelApp)
            {
                parameters.Add(new ReportParameter("FullFFL", "1"));
            }
            else
            {
                parameters.Add(new ReportParameter("FullFFL", "0"));
            }

            if (storeRow["License_Type"].ToString().Equals("1B"))
            {
                if (Utils.IsAPremium())
                {
                    parameters.Add(new ReportParameter("isDemo", "1"));
                }
                else
                {
                    parameters.Add(new ReportParameter("isDemo", "0"));
                }

                if (storeRow["Licensee_Name"].ToString().Equals(""))
                {
                    reportViewerNoLicensee02.Visible = true;
                    reportViewerNoLicensee02.LocalReport.DataSources.Clear();
                    reportViewerNoLicensee02.LocalReport.DataSources.Add(rds);
                    reportViewerNoLicensee02.LocalReport.SetParameters(parameters);
                    reportViewerNoLicensee02.RefreshReport();
                    return;
                }

                reportViewerDemoVersion.Visible = true;
                reportViewerDemoVersion.LocalReport.DataSources.Clear();
                reportViewerDemoVersion.LocalReport.DataSources.Add(rds);
                reportViewerDemoVersion.LocalReport.SetParameters(parameters);
                reportViewerDemoVersion.RefreshReport();
                return;
            }

            if (storeRow["Licensee_Name"].ToString().Equals(""))
            {
                reportViewerNoLicensee01.Visible = true;
                reportViewerNoLicensee01.LocalReport.DataSources.Clear();
                reportViewerNoLicensee01.LocalReport.DataSources.Add(rds);
                reportViewerNoLicensee01.LocalReport.SetParameters(parameters);
                reportViewerNoLicensee01.RefreshReport();
                return;
            }

            reportViewerExternalLicensee.Visible = true;
            reportViewerExternalLicensee.LocalReport.DataSources.Clear();
            reportViewerExternalLicensee.LocalReport.DataSources.Add(rds);
            reportViewerExternalLicensee.LocalReport.SetParameters(parameters);
            reportViewerExternalLicensee.RefreshReport();
        }

        private void ReportEllavan_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            HelpForm helpForm = new HelpForm();
            foreach (Form form in Application.OpenForms)
            {
                if (form.Name.Equals("HelpForm"))
                {
                    helpForm = form as HelpForm;
                    break;
                }
            }
            helpForm.HelpTopic = "rNFAEllavan";
            helpForm.Show();
            helpForm.WindowState = FormWindowState.Normal;
            helpForm.BringToFront();
            helpForm.Focus();
            helpForm.Activate();
        }

        private void reportViewerExternalLicensee_ReportRefresh(object sender, CancelEventArgs e)
        {
            dtbl.Dispose();
            ds.Tables.Clear();
            dtbl = DB.GetNFAEllavan(ReportType);
            ds.Tables.Add(dtbl);
            ReportDataSource rds = new ReportDataSource("ds", ds.Tables[0]);
            reportViewerExternalLicensee.LocalReport.DataSources.Clear();
            reportViewerExternalLicensee.LocalReport.DataSources.Add(rds);
            reportViewerExternalLicensee.RefreshReport();
        }

        private void reportViewerDemoVersion_ReportRefresh(object sender, CancelEventArgs e)
        {
            dtbl.Dispose();
            ds.Tables.Clear();
            dtbl = DB.GetNFAEllavan(ReportType);
            ds.Tables.Add(dtbl);
            ReportDataSource rds = new ReportDataSource("ds", ds.Tables[0]);
            reportViewerDemoVersion.LocalReport.DataSources.Clear();
            reportViewerDemoVersion.LocalReport.DataSources.Add(rds);
            reportViewerDemoVersion.RefreshReport();
        }

        private void reportViewerNoLicensee01_ReportRefresh(object sender, CancelEventArgs e)
        {
            dtbl.Dispose();
            ds.Tables.Clear();
            dtbl = DB.GetNFAEllavan(ReportType);
            ds.Tables.Add(dtbl);
            ReportDataSource rds = new ReportDataSource("ds", ds.Tables[0]);
            reportViewerNoLicensee01.LocalReport.DataSources.Clear();
            reportViewerNoLicensee01.LocalReport.DataSources.Add(rds);
            reportViewerNoLicensee01.RefreshReport();
        }

        private void reportViewerNoLicensee02_ReportRefresh(object sender, CancelEventArgs e)
        {
            dtbl.Dispose();
            ds.Tables.Clear();
            dtbl = DB.GetNFAEllavan(ReportType);
            ds.Tables.Add(dtbl);
            ReportDataSource rds = new ReportDataSource("ds", ds.Tables[0]);
            reportViewerNoLicensee02.LocalReport.DataSources.Clear();
            reportViewerNoLicensee02.LocalReport.DataSources.Add(rds);
            reportViewerNoLicensee02.RefreshReport();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
            ReportDataSource reportDataSource1 = new ReportDataSource();
            ReportDataSource reportDataSource2 = new ReportDataSource();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ReportNFAEllavan));
            bindingSource = new BindingSource(components);
            reportViewerExternalLicensee = new ReportViewer();
            reportViewerDemoVersion = new ReportViewer();
            reportViewerNoLicensee01 = new ReportViewer();
            reportViewerNoLicensee02 = new ReportViewer();
            ((ISupportInitialize)bindingSource).BeginInit();
            SuspendLayout();
            // 
            // reportViewerExternalLicensee
            // 
            reportViewerExternalLicensee.Dock = DockStyle.Fill;
            reportDataSource1.Name = "ds";
            reportDataSource1.Value = bindingSource;
            reportViewerExternalLicensee.LocalReport.DataSources.Add(reportDataSource1);
            reportViewerExternalLicensee.LocalReport.ReportEmbeddedResource = "TelvoLio.NFAReportStandard.04_ReportNFAEllavan.ReportNFAEllavan_ExternalLicensee.rdlc";
            reportViewerExternalLicensee.Location = new Point(0, 0);
            reportViewerExternalLicensee.Name = "reportViewerExternalLicensee";
            reportViewerExternalLicensee.ServerReport.BearerToken = null;
            reportViewerExternalLicensee.Size = new Size(1008, 729);
            reportViewerExternalLicensee.TabIndex = 0;
            reportViewerExternalLicensee.Visible = false;
            reportViewerExternalLicensee.ZoomMode = ZoomMode.PageWidth;
            reportViewerExternalLicensee.ReportRefresh += new CancelEventHandler(reportViewerExternalLicensee_ReportRefresh);
            // 
            // reportViewerDemoVersion
            // 
            reportViewerDemoVersion.Dock = DockStyle.Fill;
            reportDataSource2.Name = "ds";
            reportDataSource2.Value = bindingSource;
            reportViewerDemoVersion.LocalReport.DataSources.Add(reportDataSource2);
            reportViewerDemoVersion.LocalReport.ReportEmbeddedResource = "TelvoLio.NFAReportStandard.04_ReportNFAEllavan.ReportNFAEllavan_DemoVersion.rdlc";
            reportViewerDemoVersion.Location = new Point(0, 0);
            reportViewerDemoVersion.Name = "reportViewerDemoVersion";
            reportViewerDemoVersion.ServerReport.BearerToken = null;
            reportViewerDemoVersion.Size = new Size(1008, 729);
            reportViewerDemoVersion.TabIndex = 1;
            reportViewerDemoVersion.Visible = false;
            reportViewerDemoVersion.ZoomMode = ZoomMode.PageWidth;
            reportViewerDemoVersion.ReportRefresh += new CancelEventHandler(reportViewerDemoVersion_ReportRefresh);
            // 
            // reportViewerNoLicensee01
            // 
            reportViewerNoLicensee01.Dock = DockStyle.Fill;
            reportViewerNoLicensee01.LocalReport.ReportEmbeddedResource = "TelvoLio.NFAReportStandard.04_ReportNFAEllavan.ReportNFAEllavan_NoLicensee.rdlc";
            reportViewerNoLicensee01.Location = new Point(0, 0);
            reportViewerNoLicensee01.Name = "reportViewerNoLicensee01";
            reportViewerNoLicensee01.ServerReport.BearerToken = null;
            reportViewerNoLicensee01.Size = new Size(1008, 729);
            reportViewerNoLicensee01.TabIndex = 2;
            reportViewerNoLicensee01.Visible = false;
            reportViewerNoLicensee01.ZoomMode = ZoomMode.PageWidth;
            reportViewerNoLicensee01.ReportRefresh += new CancelEventHandler(reportViewerNoLicensee01_ReportRefresh);
            // 
            // reportViewerNoLicensee02
            // 
            reportViewerNoLicensee02.Dock = DockStyle.Fill;
            reportViewerNoLicensee02.LocalReport.ReportEmbeddedResource = "TelvoLio.NFAReportStandard.04_ReportNFAEllavan.ReportNFAEllavan_NoLicensee.rdlc";
            reportViewerNoLicensee02.Location = new Point(0, 0);
            reportViewerNoLicensee02.Name = "reportViewerNoLicensee02";
            reportViewerNoLicensee02.ServerReport.BearerToken = null;
            reportViewerNoLicensee02.Size = new Size(1008, 729);
            reportViewerNoLicensee02.TabIndex = 3;
            reportViewerNoLicensee02.Visible = false;
            reportViewerNoLicensee02.ZoomMode = ZoomMode.PageWidth;
            reportViewerNoLicensee02.ReportRefresh += new CancelEventHandler(reportViewerNoLicensee02_ReportRefresh);
            // 
            // ReportNFAEllavan
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(1008, 729);
            Controls.Add(reportViewerDemoVersion);
            Controls.Add(reportViewerExternalLicensee);
            Controls.Add(reportViewerNoLicensee02);
            Controls.Add(reportViewerNoLicensee01);
            DoubleBuffered = true;
            Icon = (Icon)resources.GetObject("$this.Icon");
            Name = "ReportNFAEllavan";
            TopMost = true;
            Text = "NFA Ellavan";
            Load += new EventHandler(ReportNFAEllavan_Load);
            HelpRequested += new HelpEventHandler(ReportEllavan_HelpRequested);
            ((ISupportInitialize)bindingSource).EndInit();
            ResumeLayout(false);
        }
    }
}
