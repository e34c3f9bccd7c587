/*
 * Displays a dated gunsmith report for a chosen date range in one of two embedded report viewers.
 * The constructor writes its arguments into the shared static Options and picks a title and a flag
 * from the Showing argument. On Load the table returned by ShowFormInfo is bound under the name
 * "dsData", and the store's LicenseType decides which viewer shows it. The caller must set
 * startDate and endDate before the form loads, because both the query and the report parameters
 * read them.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using TelvoLio.Core;
using TelvoLio.WebHelp;
using Microsoft.Reporting.WinForms;
using DevComponents.DotNetBar;
using System.Collections.Generic;

namespace TelvoLio.GunsmithDated
{
	public class ReportGSDatedEllavan : OfficeForm
	{
		/// <summary>
		/// Range bounds passed unchanged to the query and to the report parameters.
		/// </summary>
		public string startDate;
		public string endDate;
		private DataTable dtData = new DataTable();
		private DataSet dsData = new DataSet("dsData");
		private string Reporttitle = string.Empty;
		private DBConnect dbu = new DBConnect("data source=TelvoLio2.mdb");
		/// <summary>
		/// Defaults to the DROBookoptIn option; the SoldDOTD case overrides it in the constructor.
		/// </summary>
		private bool dropin = Options.DROBookoptIn != 0;
		private IContainer components;
		private ReportViewer ReportView;
		private BindingSource BindingSource;
		private ReportViewer ReportViewFFL;

		public ReportGSDatedEllavan(bool FullFFL, DataTable StoreInfo, bool dros, string Showing = "ALL")
		{
			// These values go into static Options, so they are shared with other code that reads
			// Options.
			Options.FullFFL = FullFFL;
			Options.StoreInfo = StoreInfo;
			Options.DROS = dros;
			// Any Showing value other than ALL, DA or SoldDOTD leaves the title empty and dropin
			// unchanged.
			if (Showing == "ALL")
			{
				Reporttitle = "дата" ;
			}
			else if (Showing == "DA")
			{
				Reporttitle = "за получените оръжия по посочената дата";
			}
			else if (Showing == "SoldDOTD")
			{
				Reporttitle = "за продадените оръжия по посочената дата";
				dropin = Options.DROBookoptOut != 0;
			}

			InitializeComponent();
		}

		private void ReportGSDatedEllavan_Load(object sender, EventArgs e)
		{
			// The query's final flag is always taken from DROBookoptIn, even when dropin came from
			// DROBookoptOut.
			dtData = dbu.ShowFormInfo(Reporttitle, Options.DROBookoptIn, Options.DROBookoptOut, startDate, endDate, "", Options.DROBookoptIn != 0);
			dsData.Tables.Add(dtData);
			var reportDataSource = new ReportDataSource("dsData", dsData.Tables[0]);
			var reportParams = new List<ReportParameter>();
			// StoreInfo must have at least one row with the DCCCCD, FFLNUMBER and LicenseType
			// columns, or these reads throw.
			reportParams.Add(new ReportParameter("DCCCCD", Options.StoreInfo.Rows[0]["DCCCCD"].ToString()));
			reportParams.Add(new ReportParameter("FFLNUMBER", Options.StoreInfo.Rows[0]["FFLNUMBER"].ToString()));
			reportParams.Add(new ReportParameter("IsDROS", dropin.ToString()));
			reportParams.Add(new ReportParameter("SelectedStartDate", startDate));
			reportParams.Add(new ReportParameter("SelectedEndDate", endDate));
			// IsDR and IsDROOUT both follow dropin, so they always carry the same value.
			if (dropin)
			{
				reportParams.Add(new ReportParameter("IsDR", "TRUE"));
			}
			else
			{
				reportParams.Add(new ReportParameter("IsDR", "FALSE"));
			}

			if (dropin)
			{
				reportParams.Add(new ReportParameter("IsDROOUT", "TRUE"));
			}
			else
			{
				reportParams.Add(new ReportParameter("IsDROOUT", "FALSE"));
			}

			// An exact "FFL" uses the FFL layout, and the return keeps the standard viewer hidden.
			// Any other value falls through to ReportView.
			if (Options.StoreInfo.Rows[0]["LicenseType"].ToString() == "FFL")
			{
				ReportViewFFL.ZoomMode = ZoomMode.PageWidth;
				ReportViewFFL.Visible = true;
				ReportViewFFL.LocalReport.DataSources.Clear();
				ReportViewFFL.LocalReport.DataSources.Add(reportDataSource);
				ReportViewFFL.LocalReport.SetParameters(reportParams);
				ReportViewFFL.RefreshReport();
				return;
			}

			ReportView.ZoomMode = ZoomMode.PageWidth;
			ReportView.Visible = true;
			ReportView.LocalReport.DataSources.Clear();
			ReportView.LocalReport.DataSources.Add(reportDataSource);
			ReportView.LocalReport.SetParameters(reportParams);
			ReportView.RefreshReport();
		}

		private void Helper(object sender, HelpEventArgs hlpevent)
		{
			HelpForm helpForm = new HelpForm();
			// Reuses an open form named HelpForm if one exists; otherwise the new instance created
			// above is shown.
			foreach (Form frm in Application.OpenForms)
			{
				if (frm.Name == "HelpForm")
				{
					helpForm = frm as HelpForm;
					break;
				}
			}

			helpForm.NavigateToPage("GunsmithDatedEllavan");
			helpForm.Activate();
			helpForm.WindowState = FormWindowState.Normal;
			helpForm.BringToFront();
			helpForm.Focus();
			helpForm.Show();
		}

		/// <summary>
		/// Runs on ReportView's ReportRefresh event. It disposes the old table, re-runs the same
		/// query and rebinds the data source before refreshing.
		/// </summary>
		private void ReportGSDatedEllavan_Resize(object sender, CancelEventArgs e)
		{
			dtData.Dispose();
			dsData.Tables.Clear();
			dtData = dbu.ShowFormInfo(Reporttitle, Options.DROBookoptIn, Options.DROBookoptOut, startDate, endDate, "", Options.DROBookoptIn != 0);
			dsData.Tables.Add(dtData);
			var reportDataSource = new ReportDataSource("dsData", dsData.Tables[0]);
			ReportView.LocalReport.DataSources.Clear();
			ReportView.LocalReport.DataSources.Add(reportDataSource);
			ReportView.RefreshReport();
		}

		/// <summary>
		/// Runs for the FFL viewer's ReportRefresh event and follows the same reload steps.
		/// </summary>
		private void ReportGSDatedEllavan_ResizeReporter(object sender, CancelEventArgs e)
		{
			dtData.Dispose();
			dsData.Tables.Clear();
			dtData = dbu.ShowFormInfo(Reporttitle, Options.DROBookoptIn, Options.DROBookoptOut, startDate, endDate, "", Options.DROBookoptIn != 0);
			dsData.Tables.Add(dtData);
			var reportDataSource = new ReportDataSource("dsData", dsData.Tables[0]);
			ReportViewFFL.LocalReport.DataSources.Clear();
			ReportViewFFL.LocalReport.DataSources.Add(reportDataSource);
			ReportViewFFL.RefreshReport();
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

		/// <summary>
		/// Both viewers start hidden, and Load makes one visible. The taskbar button shows only
		/// when BookInTaskBar is 0.
		/// </summary>
		private void InitializeComponent()
		{
			components = new Container();
			var reportDataSource = new ReportDataSource();
			var componentResourceManager = new ComponentResourceManager(typeof(ReportGSDatedEllavan));
			BindingSource = new BindingSource(components);
			ReportView = new ReportViewer();
			ReportViewFFL = new ReportViewer();
			((ISupportInitialize)BindingSource).BeginInit();
			SuspendLayout();
			BindingSource.DataSource = typeof(TelvoLio.EllavanReports.FirearmGunsmith);
			ReportView.Dock = DockStyle.Fill;
			reportDataSource.Name = "dsData";
			reportDataSource.Value = BindingSource;
			ReportView.LocalReport.DataSources.Add(reportDataSource);
			ReportView.LocalReport.ReportEmbeddedResource = "TelvoLio.GunsmithDated.ReportGSDatedEllavan.rdlc";
			ReportView.Location = new Point(0, 0);
			ReportView.Name = "ReportView";
			ReportView.ServerReport.BearerToken = null;
			ReportView.Size = new Size(1059, 596);
			ReportView.TabIndex = 0;
			ReportView.Visible = false;
			ReportView.ZoomMode = ZoomMode.PageWidth;
			ReportView.ReportRefresh += ReportGSDatedEllavan_Resize;
			ReportViewFFL.Dock = DockStyle.Fill;
			ReportViewFFL.LocalReport.ReportEmbeddedResource = "TelvoLio.GunsmithDated.ReportGSDatedEllavanFFL.rdlc";
			ReportViewFFL.Location = new Point(0, 0);
			ReportViewFFL.Name = "ReportViewFFL";
			ReportViewFFL.ServerReport.BearerToken = null;
			ReportViewFFL.Size = new Size(1059, 596);
			ReportViewFFL.TabIndex = 1;
			ReportViewFFL.Visible = false;
			ReportViewFFL.ZoomMode = ZoomMode.PageWidth;
			ReportViewFFL.ReportRefresh += ReportGSDatedEllavan_ResizeReporter;
			AutoScaleDimensions = new SizeF(6f, 13f);
			AutoScaleMode = AutoScaleMode.Inherit;
			ClientSize = new Size(1059, 596);
			Controls.Add(ReportViewFFL);
			Controls.Add(ReportView);
			DoubleBuffered = Options.SMOOTHPanels != 0;
			Icon = (Icon)componentResourceManager.GetObject("$this.Icon");
			Name = "ReportGSDatedEllavan";
			ShowInTaskbar = ((Options.BookInTaskBar == 0) ? true : false);
			Text = "Dated Ellavan Report";
			Load += ReportGSDatedEllavan_Load;
			HelpRequested += Helper;
			((ISupportInitialize)BindingSource).EndInit();
			ResumeLayout(false);
		}
	}
}
