/*
 * Shows a firearm list as an RDLC report in one of two report viewers. The constructor stores the
 * FFL, store and DROS settings in the shared General class and turns the Showing choice into a SQL
 * filter fragment. When the form is first shown, it queries the rows, adds the store address and
 * flag parameters, and binds them to the viewer that the store's EllavanLayout value selects. Each
 * viewer's refresh handler runs the same query again and rebinds only the data source. The help
 * handler reuses an open help window if it finds one.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.SuperGrid;
using Microsoft.Reporting.WinForms;

using TelvoLio.WebHelp;

namespace TelvoLio.Gunsmith
{
    /// <summary>
    /// Report for Firearm list.
    /// </summary>
    public class ReportGSEllavan : OfficeForm
    {
        /// <summary>
        /// Holds the queried rows; it is replaced on every load and refresh and is always the
        /// dataset's only table.
        /// </summary>
        private DataTable myFirearm = new DataTable();
        private DataSet dsFirearms = new DataSet("FirearmFullGunsmith");
        /// <summary>
        /// SQL fragment built in the constructor and passed to every query; it stays empty if the
        /// Showing value is not one of the four handled.
        /// </summary>
        private string Showing = string.Empty;
        private DBConnect Rec = new DBConnect("ReportGSEllavan");
        /// <summary>
        /// True only for the "Disposed" filter; it is sent to the report as the WASS parameter.
        /// </summary>
        private bool _returnWASS = false;

        private IContainer components;
        private ReportViewer ReportViewer;
        private BindingSource FirearmGunsmithBindingSource;
        private ReportViewer AlternateReportViewer;

        public ReportGSEllavan(bool FullFFL, DataTable StoreInfo, bool dros, string Showing = "ALL")
		{
			General.DataBaseType = FullFFL;
			General.StoreInformation = StoreInfo;
			General.DROSOnly = dros;
			if (Showing != "ALL")
			{
				if (Showing == "Acquired")
				{
					this.Showing = "AND Disposed IS NULL";
				}
				else if (Showing == "Disposed")
				{
					this.Showing = "AND (NOT Disposed IS NULL)";
					_returnWASS = true;
				}
				else if (Showing == "Missing")
				{
					this.Showing = "AND (ir.Status = 'MISSING')";
				}
			}
			else
			{
				// "ALL" gets an always-true clause, so the query still receives an AND fragment.
				this.Showing = "AND 1 = 1";
			}
			InitializeComponent();
		}

        private void ReportFirearmList_Shown(object sender, EventArgs e)
        {
            // This handler runs on Shown, so the query waits until the form is on screen.
            myFirearm = Rec.FirearmEllavan(this.Showing, 0, 999999999, "ALL THE WAY BLACK JT", "", "", false);
            dsFirearms.Tables.Add(myFirearm);

            ReportDataSource rd = new ReportDataSource("FirearmFullGunsmith", dsFirearms.Tables[0]);

			List<ReportParameter> paramList = new List<ReportParameter>();
			// StoreInformation needs at least one row with Address1, Address2 and EllavanLayout
			// columns; an empty table throws here.
			ReportParameter addr1 = new ReportParameter("StoreAddress1", General.StoreInformation.Rows[0]["Address1"].ToString());
			ReportParameter addr2 = new ReportParameter("StoreAddress2", General.StoreInformation.Rows[0]["Address2"].ToString());
			paramList.Add(addr1);
			paramList.Add(addr2);
			// bool.ToString yields "True" or "False".
			paramList.Add(new ReportParameter("WASS", _returnWASS.ToString()));
			if (General.FullFFL)
				paramList.Add(new ReportParameter("FullFFL", "true"));
			else
				paramList.Add(new ReportParameter("FullFFL", "false"));

			if (General.DROSOnly)
				paramList.Add(new ReportParameter("DROSOnly", "true"));
			else
				paramList.Add(new ReportParameter("DROSOnly", "false"));

            // A EllavanLayout of "1" selects the alternate layout; any other value, including
            // empty, uses the default.
            if (General.StoreInformation.Rows[0]["EllavanLayout"].ToString() == "1")
            {
                AlternateReportViewer.Visible = true;

                AlternateReportViewer.LocalReport.DataSources.Clear();
                AlternateReportViewer.LocalReport.DataSources.Add(rd);
                AlternateReportViewer.LocalReport.SetParameters(paramList);
                AlternateReportViewer.RefreshReport();
                // Returning here keeps the default viewer hidden, so only one viewer is ever
                // visible.
                return;
            }

            ReportViewer.Visible = true;
            ReportViewer.LocalReport.DataSources.Clear();
            ReportViewer.LocalReport.DataSources.Add(rd);

            ReportViewer.LocalReport.SetParameters(paramList);
            this.ReportViewer.RefreshReport();
        }

        private void ReportFirearmList_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            // A new form is the fallback; if an open form named "HelpForm" is found, the loop
            // replaces it.
            HelpForm hf = new HelpForm();
            IEnumerator e = Application.OpenForms.GetEnumerator();

            while (e.MoveNext())
            {
                Form f = (Form)e.Current;

                if (f.Name == "HelpForm")
                {
                    hf = f as HelpForm;

                    break;
                }
            }

            hf.Text = "Firearm Reports";
            hf.Show();
            hf.WindowState = FormWindowState.Normal;
            hf.BringToFront();
            hf.Focus();
            hf.Activate();
        }

        // Generic refresh.
        private void ReportViewer_Refresh(object sender, CancelEventArgs e)
        {
            // Disposing the old table and clearing the dataset keeps Tables[0] pointing at the new
            // query result. The parameters set on first show are not set again here.
            myFirearm.Dispose();
            dsFirearms.Tables.Clear();

            myFirearm = Rec.FirearmEllavan(this.Showing, 0, 999999999, "ALL THE WAY BLACK JT", "", "", false);
            dsFirearms.Tables.Add(myFirearm);
            ReportDataSource rd = new ReportDataSource("FirearmFullGunsmith", dsFirearms.Tables[0]);

            this.ReportViewer.LocalReport.DataSources.Clear();
            this.ReportViewer.LocalReport.DataSources.Add(rd);
            this.ReportViewer.RefreshReport();
        }

        private void AlternateReportViewer_Refresh(object sender, CancelEventArgs e)
        {
            // Same reload as the default viewer's refresh, bound to the alternate viewer instead.
            myFirearm.Dispose();
            dsFirearms.Tables.Clear();

            myFirearm = Rec.FirearmEllavan(this.Showing, 0, 999999999, "ALL THE WAY BLACK JT", "", "", false);
            dsFirearms.Tables.Add(myFirearm);
            ReportDataSource rd = new ReportDataSource("FirearmFullGunsmith", dsFirearms.Tables[0]);

            this.AlternateReportViewer.LocalReport.DataSources.Clear();
            this.AlternateReportViewer.LocalReport.DataSources.Add(rd);
            this.AlternateReportViewer.RefreshReport();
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
        /// Both viewers fill the form and start hidden. The default viewer's design-time binding
        /// source is replaced by the queried table on first show.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ReportDataSource reportDataSource1 = new ReportDataSource();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ReportGSEllavan));
            this.FirearmGunsmithBindingSource = new BindingSource(this.components);
            this.ReportViewer = new ReportViewer();
            this.AlternateReportViewer = new ReportViewer();
            ((ISupportInitialize)(this.FirearmGunsmithBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // FirearmGunsmithBindingSource
            // 
            this.FirearmGunsmithBindingSource.DataSource = typeof(TelvoLio.EllavanReports.FirearmGunsmith);
            // 
            // ReportViewer
            // 
            this.ReportViewer.Dock = DockStyle.Fill;
            reportDataSource1.Name = "FirearmFullGunsmith";
            reportDataSource1.Value = this.FirearmGunsmithBindingSource;
            this.ReportViewer.LocalReport.DataSources.Add(reportDataSource1);
            this.ReportViewer.LocalReport.ReportEmbeddedResource = "TelvoLio.Gunsmith.ReportGSEllavan.rdlc";
            this.ReportViewer.Location = new Point(0, 0);
            this.ReportViewer.Name = "ReportViewer";
            this.ReportViewer.ServerReport.BearerToken = null;
            this.ReportViewer.Size = new Size(784, 561);
            this.ReportViewer.TabIndex = 0;
            this.ReportViewer.Visible = false;
            this.ReportViewer.ZoomMode = ZoomMode.PageWidth;
            this.ReportViewer.ReportRefresh += new CancelEventHandler(this.ReportViewer_Refresh);
            // 
            // AlternateReportViewer
            // 
            this.AlternateReportViewer.Dock = DockStyle.Fill;
            this.AlternateReportViewer.LocalReport.ReportEmbeddedResource = "TelvoLio.Gunsmith.ReportGSEllavanAlternate.rdlc";
            this.AlternateReportViewer.Location = new Point(0, 0);
            this.AlternateReportViewer.Name = "AlternateReportViewer";
            this.AlternateReportViewer.ServerReport.BearerToken = null;
            this.AlternateReportViewer.Size = new Size(784, 561);
            this.AlternateReportViewer.TabIndex = 1;
            this.AlternateReportViewer.Visible = false;
            this.AlternateReportViewer.ZoomMode = ZoomMode.PageWidth;
            this.AlternateReportViewer.ReportRefresh += new CancelEventHandler(this.AlternateReportViewer_Refresh);
            // 
            // ReportGSEllavan
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(784, 561);
            this.Controls.Add(this.ReportViewer);
            this.Controls.Add(this.AlternateReportViewer);
            this.DoubleBuffered = true;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ReportGSEllavan";
            this.ShowInTaskbar = false;
            this.Text = "ReportGSEllavan";
            this.TitleText = "Gunsmith Ellavan";
            this.Shown += new EventHandler(this.ReportFirearmList_Shown);
            this.HelpRequested += new HelpEventHandler(this.ReportFirearmList_HelpRequested);
            ((ISupportInitialize)(this.FirearmGunsmithBindingSource)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
