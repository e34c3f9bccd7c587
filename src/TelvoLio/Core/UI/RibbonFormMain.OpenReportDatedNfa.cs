/*
 * Opens MDI child windows from ribbon commands, and handles a few small ribbon actions. Each
 * opener first scans Application.OpenForms for a window of the exact target type; if one is found,
 * it activates that window and returns, so each kind of window is open at most once. The two
 * dated-report openers also require rows in Globals.pendingCommitmentsData. They build the report,
 * read a date range from a modal ReportDateDialog, and then either show or dispose the report.
 * Opening a window re-enables applicationButton.
 */
using DevComponents.DotNetBar;
using TelvoLio.DBUpdate;
using TelvoLio.NFA;
using TelvoLio.Sandbox;
using TelvoLio.Utility;
using System;
using System.Dynamic;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace TelvoLio.Core.UI
{
	/// <summary>
	/// Ribbon Bar Form
	/// </summary>
	public partial class RibbonFormMain : RibbonForm
	{
		private void OpenReportDatedNfa(object sender, EventArgs e)
		{
			SBicons.SB.enable_or_disable_UI_elements();
			if (Globals.pendingCommitmentsData.Rows.Count > 0)
			{
				foreach (Form form in Application.OpenForms)
				{
					// The comparison is an exact type match, so an instance of a subclass of
					// ReportDatedEllavan would not count as already open.
					if (form.GetType() == typeof(TelvoLio.StandardDated.ReportDatedEllavan))
					{
						form.Activate();
						return;
					}
				}
				// The report is built before the date dialog so that the chosen dates can be
				// assigned straight to its startDate and endDate.
				TelvoLio.StandardDated.ReportDatedEllavan reportDatedNFAEllavan = new TelvoLio.StandardDated.ReportDatedEllavan(Global._FullFFL, Global._StoreInfoDT, Global._UseDROS, true);
				reportDatedNFAEllavan.MdiParent = this;
				reportDatedNFAEllavan.WindowState = FormWindowState.Normal;

				bool closeForm;
				ReportDateDialog dialog = new ReportDateDialog();

				try
				{
					// ShowDialog blocks until the dialog closes, so the startDate, endDate and
					// closeForm read below are the user's final values.
					dialog.ShowDialog();
					reportDatedNFAEllavan.startDate = dialog.startDate;
					reportDatedNFAEllavan.endDate = dialog.endDate;
					closeForm = dialog.closeForm;
				}
				finally
				{
					// The finally block disposes the dialog even if reading its values throws.
					if (dialog != null)
					{
						dialog.Dispose();
					}
				}

				// When the dialog sets closeForm, the report created above is disposed without
				// ever being shown, so no empty MDI child is left behind.
				if (closeForm)
				{
					reportDatedNFAEllavan.Dispose();
				}
				else
				{
					reportDatedNFAEllavan.Show();
					applicationButton.Enabled = true;
				}
			}
			else
			{
				// This branch runs only when pendingCommitmentsData has no rows. The message box
				// result is not used.
				DialogResult dialogResult = MessageBox.Show("Limit reached. Close some forms", "Close Forms");
			}
		}

		/// <summary>
		/// Follows the same steps as OpenReportDatedNfa. The DialogResult from ShowDialog is
		/// captured, but showing or disposing the report still depends only on dialog.closeForm.
		/// </summary>
		private void OpenReportDatedNfaInline(object sender, EventArgs e)
		{
			SBicons.SB.enable_or_disable_UI_elements();
			if (Globals.pendingCommitmentsData.Rows.Count > 0)
			{
				foreach (Form form in Application.OpenForms)
				{
					if (form.GetType() == typeof(TelvoLio.StandardDated.ReportDatedEllavan))
					{
						form.Activate();
						return;
					}
				}
				TelvoLio.StandardDated.ReportDatedEllavan reportDatedNFAEllavan = new TelvoLio.StandardDated.ReportDatedEllavan(Global._FullFFL, Global._StoreInfoDT, Global._UseDROS, true);
				reportDatedNFAEllavan.MdiParent = this;
				reportDatedNFAEllavan.WindowState = FormWindowState.Normal;

				bool closeForm;
				ReportDateDialog dialog = new ReportDateDialog();

                try
                {
                    DialogResult dialogResult = dialog.ShowDialog();
                    reportDatedNFAEllavan.startDate = dialog.startDate;
                    reportDatedNFAEllavan.endDate = dialog.endDate;
                    closeForm = dialog.closeForm;
                }
                finally
				{
					if (dialog != null)
					{
						dialog.Dispose();
					}
				}

				if (closeForm)
				{
					reportDatedNFAEllavan.Dispose();
				}
				else
				{
					reportDatedNFAEllavan.Show();
					applicationButton.Enabled = true;
				}
			}
			else
			{
				DialogResult dialogResult = MessageBox.Show("Limit reached. Close some forms", "Close Forms");
			}
		}

		private void OpenEForms(object sender, EventArgs e)
		{
			SBicons.SB.enable_or_disable_UI_elements();
			foreach (Form form in Application.OpenForms)
			{
				if (form.GetType() == typeof(EForms))
				{
					form.Activate();
					return;
				}
			}
			EForms eForms = new EForms(Globals.DatabasePath);
			eForms.MdiParent = this;
			eForms.WindowState = FormWindowState.Normal;
			eForms.Show();
			// BringToFront after Show places the new child above the other MDI children.
			eForms.BringToFront();
			applicationButton.Enabled = true;
		}

		private void OpenUploadTemplate(object sender, EventArgs e)
		{
			// Unlike the report and EForms openers, this one does not call
			// enable_or_disable_UI_elements before its single-instance check.
			foreach (Form form in Application.OpenForms)
			{
				if (form.GetType() == typeof(UploadTemplate))
				{
					form.Activate();
					return;
				}
			}
			UploadTemplate uploadTemplate = new UploadTemplate();
			uploadTemplate.MdiParent = this;
			uploadTemplate.WindowState = FormWindowState.Normal;
			uploadTemplate.Show();
			uploadTemplate.BringToFront();
			applicationButton.Enabled = true;
		}

		private void OpenAddDbUpdate(object sender, EventArgs e)
		{
			foreach (Form form in Application.OpenForms)
			{
				if (form.GetType() == typeof(AddDBUpdate))
				{
					form.Activate();
					return;
				}
			}
			AddDBUpdate addDBUpdate = new AddDBUpdate();
			addDBUpdate.MdiParent = this;
			addDBUpdate.WindowState = FormWindowState.Normal;
			addDBUpdate.Show();
			addDBUpdate.BringToFront();
			applicationButton.Enabled = true;
		}

		private void ShowStartupArgumentNotice(object sender, EventArgs e)
		{
			string[] resource = new string[1];
			ExternLink.StartLink("zendato.freshdesk.com/support/tickets/new", resource[0]);
		}

		private void RefreshRibbonState(object sender, EventArgs e)
		{
			UpdateTabVisibility();
			UpdateRibbonBarLayout();
		}

		private void StartBackgroundCheck(object sender, EventArgs e)
		{
			// isPrinting is set before the worker starts, so calls made while it is still true do
			// not start refreshWorker again. Any exception from RunWorkerAsync is swallowed,
			// including the one BackgroundWorker throws when it is already busy.
			if (!this.isPrinting)
			{
				try
				{
					isPrinting = true;
					refreshWorker.RunWorkerAsync();
				}
				catch { /* ignore */ }
			}
		}
	}
}
