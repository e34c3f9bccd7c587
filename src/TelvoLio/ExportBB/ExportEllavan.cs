/*
 * Shows the record-book rows from Core.EllaVan.getEllavanData as a print preview. The constructor
 * stores the license flag and store table in GlobalOptions and picks the filter. The Load handler
 * reads those values back, puts the query result into a one-table DataSet, and binds it to one of
 * two report viewers. Each viewer's refresh handler runs the same query again and rebinds only its
 * own viewer.
 */
using TelvoLio.Core;
using Microsoft.Reporting.WinForms;
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using System.Collections.Generic;
using TelvoLio.Utility;

namespace TelvoLio.ExportBB
{
    /// <summary>
    /// Print-preview form that shows one of two record-book report layouts, chosen at load by the
    /// store's EllavanFormat setting.
    /// </summary>
    public class ExportEllavan : OfficeForm
    {
        /// <summary>
        /// Holds the latest query result, and is the same instance as dsall.Tables[0]; each refresh
        /// disposes it and replaces it.
        /// </summary>
        private DataTable EllaVan = new DataTable();

        /// <summary>
        /// The DataSet name matches the "DataSetAll" data source name that every ReportDataSource
        /// here uses.
        /// </summary>
        private DataSet dsall = new DataSet("DataSetAll");

        private string strShowing = string.Empty;

        /// <summary>
        /// One connection object serves the load query and every refresh query.
        /// </summary>
        private DBConnect cnn = new DBConnect("DBCommon");

        /// <summary>
        /// Sent to the report as the ShowErrors parameter; only the "ATF5300" choice sets it to
        /// true.
        /// </summary>
        private bool _printerror = false;

        private IContainer components = null;

        private ReportViewer Reportviewer1;

        private BindingSource dataSetAllBindingSource;

        private ReportViewer Reportviewer2;

        public ExportEllavan(bool FullFFL, DataTable StoreInfo, string Showing = "ALL")
        {
            GlobalOptions.FullFFL = FullFFL;
            GlobalOptions.StoreInfo = StoreInfo;
            // Any value other than the three listed leaves strShowing empty, and that empty string
            // is what gets passed on to getEllavanData.
            if (Showing == "Incoming")
            {
                strShowing = "Incoming";
            }
            else if (Showing == "Outgoing")
            {
                strShowing = "Outgoing";
            }
            else if (Showing == "ATF5300")
            {
                // This is the only choice whose stored filter differs from the argument text.
                strShowing = "ATF_5300.23";
                _printerror = true;
            }
            InitializeComponent();
        }

        private void ExportEllavan_Load(object sender, EventArgs e)
        {
            // dsall starts empty, so after the Add below, Tables[0] is this table.
            EllaVan = Core.EllaVan.getEllavanData(cnn, strShowing, -1, 0, "", "", "", true);
            dsall.Tables.Add(EllaVan);
            ReportDataSource item = new ReportDataSource("DataSetAll", dsall.Tables[0]);
            List<ReportParameter> list = new List<ReportParameter>();
            // StoreInfo needs at least one row, and the CountyNo, SICCode and EllavanFormat
            // columns; otherwise these lookups throw.
            list.Add(new ReportParameter("StrCountyNo", GlobalOptions.StoreInfo.Rows[0]["CountyNo"].ToString()));
            list.Add(new ReportParameter("StrSICCode", GlobalOptions.StoreInfo.Rows[0]["SICCode"].ToString()));
            // bool.ToString gives "True" or "False", the same strings passed for
            // ShowDealerLicenseType.
            list.Add(new ReportParameter("ShowErrors", _printerror.ToString()));
            if (GlobalOptions.FullFFL)
            {
                list.Add(new ReportParameter("ShowDealerLicenseType", "True"));
            }
            else
            {
                list.Add(new ReportParameter("ShowDealerLicenseType", "False"));
            }
            // Only the exact text "2" selects the numbered layout in Reportviewer2; any other
            // value, including an empty one, falls through to Reportviewer1.
            if (GlobalOptions.StoreInfo.Rows[0]["EllavanFormat"].ToString() == "2")
            {
                Reportviewer2.LocalReport.DataSources.Clear();
                Reportviewer2.LocalReport.DataSources.Add(item);
                // FullPage replaces the PageWidth zoom set in InitializeComponent.
                Reportviewer2.ZoomMode = ZoomMode.FullPage;
                Reportviewer2.Visible = true;
                // Parameters go only to the viewer that is shown; the other viewer stays hidden
                // and unconfigured.
                Reportviewer2.LocalReport.SetParameters(list);
                Reportviewer2.RefreshReport();
                return;
            }
            Reportviewer1.LocalReport.DataSources.Clear();
            Reportviewer1.LocalReport.DataSources.Add(item);
            Reportviewer1.ZoomMode = ZoomMode.FullPage;
            Reportviewer1.Visible = true;
            Reportviewer1.LocalReport.SetParameters(list);
            Reportviewer1.RefreshReport();
        }

        private void ExportEllavan_HelpButtonClicked(object sender, CancelEventArgs e)
        {
            TelvoLio.WebHelp.HelpForm helpForm = new TelvoLio.WebHelp.HelpForm();
            // Reuses an already open form named "HelpForm" instead of the new instance, so
            // repeated clicks bring up one window.
            foreach (Form openForm in Application.OpenForms)
            {
                if (openForm.Name == "HelpForm")
                {
                    helpForm = openForm as TelvoLio.WebHelp.HelpForm;
                    break;
                }
            }
            helpForm.Text = "Print - Export";
            helpForm.Show();
            helpForm.WindowState = FormWindowState.Normal;
            helpForm.BringToFront();
            bool value = helpForm.Focus();
            helpForm.Select();
        }

        /// <summary>
        /// Clearing dsall before the Add keeps the new table at Tables[0]. Parameters set at load
        /// are not sent again here.
        /// </summary>
        private void Reportviewer1_ReportRefresh(object sender, CancelEventArgs e)
        {
            EllaVan.Dispose();
            dsall.Tables.Clear();
            EllaVan = Core.EllaVan.getEllavanData(cnn, strShowing, -1, 0, "", "", "", true);
            dsall.Tables.Add(EllaVan);
            ReportDataSource item = new ReportDataSource("DataSetAll", dsall.Tables[0]);
            Reportviewer1.LocalReport.DataSources.Clear();
            Reportviewer1.LocalReport.DataSources.Add(item);
            Reportviewer1.RefreshReport();
        }

        private void Reportviewer2_ReportRefresh(object sender, CancelEventArgs e)
        {
            EllaVan.Dispose();
            dsall.Tables.Clear();
            EllaVan = Core.EllaVan.getEllavanData(cnn, strShowing, -1, 0, "", "", "", true);
            dsall.Tables.Add(EllaVan);
            ReportDataSource item = new ReportDataSource("DataSetAll", dsall.Tables[0]);
            Reportviewer2.LocalReport.DataSources.Clear();
            Reportviewer2.LocalReport.DataSources.Add(item);
            Reportviewer2.RefreshReport();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Both viewers start hidden, docked top and bottom, each tied to its own embedded report
        /// and refresh handler.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(ExportEllavan));
            dataSetAllBindingSource = new BindingSource(components);
            Reportviewer1 = new ReportViewer();
            Reportviewer2 = new ReportViewer();
            ((ISupportInitialize)dataSetAllBindingSource).BeginInit();
            SuspendLayout();
            dataSetAllBindingSource.DataSource = typeof(global::StandardEllavan);
            Reportviewer1.Dock = DockStyle.Top;
            Reportviewer1.LocalReport.ReportEmbeddedResource = "TelvoLio.EllavanReports.EllaVan.rdlc";
            Reportviewer1.Location = new System.Drawing.Point(0, 0);
            Reportviewer1.Name = "Reportviewer1";
            Reportviewer1.PageCountMode = PageCountMode.Actual;
            Reportviewer1.ServerReport.BearerToken = null;
            Reportviewer1.Size = new System.Drawing.Size(685, 123);
            Reportviewer1.TabIndex = 1;
            Reportviewer1.Visible = false;
            Reportviewer1.ZoomMode = ZoomMode.PageWidth;
            Reportviewer1.ReportRefresh += Reportviewer1_ReportRefresh;
            Reportviewer2.Dock = DockStyle.Bottom;
            Reportviewer2.LocalReport.ReportEmbeddedResource = "TelvoLio.EllavanReports.EllaVan_withNumbered.rdlc";
            Reportviewer2.Location = new System.Drawing.Point(0, 123);
            Reportviewer2.Name = "Reportviewer2";
            Reportviewer2.PageCountMode = PageCountMode.Actual;
            Reportviewer2.ServerReport.BearerToken = null;
            Reportviewer2.Size = new System.Drawing.Size(685, 260);
            Reportviewer2.TabIndex = 2;
            Reportviewer2.Visible = false;
            Reportviewer2.ZoomMode = ZoomMode.PageWidth;
            Reportviewer2.ReportRefresh += Reportviewer2_ReportRefresh;
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new System.Drawing.Size(685, 383);
            base.Controls.Add(Reportviewer2);
            base.Controls.Add(Reportviewer1);
            base.HelpButton = true;
            base.Icon = (System.Drawing.Icon)componentResourceManager.GetObject("$this.Icon");
            base.Name = "ExportEllavan";
            base.ShowInTaskbar = false;
            Text = "Print - Export";
            base.Load += ExportEllavan_Load;
            base.HelpButtonClicked += ExportEllavan_HelpButtonClicked;
            ((ISupportInitialize)dataSetAllBindingSource).EndInit();
            ResumeLayout(performLayout: false);
        }
    }
}
