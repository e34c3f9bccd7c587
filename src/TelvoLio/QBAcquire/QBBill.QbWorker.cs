/*
 * Handles the background-worker side of the bill form. OnQbDoWork runs the qbService insert off
 * the UI thread and keeps its result in qbSuccess. OnQbProgressChanged reveals and starts the
 * loading indicator when it sees one specific progress value. OnQbWorkCompleted asks a
 * QbResultWriter to recache the flagged lists and then closes the form. BuildBillSummary turns the
 * summary grid into a text block.
 */
using Singletons;
using System;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar.Rendering;
using TelvoLio.Core;

namespace TelvoLio.QBAcquire
{
	public partial class QBBill : OfficeForm
	{		
		#region Private Methods

		/// <summary>
		/// Adds one formatted line for each grid row whose reference cell is non-empty, between a
		/// header string and a footer string. A null bill number cell becomes an empty string.
		/// </summary>
		private string BuildBillSummary()
		{
			var text = StringResources.GetString(75890) + Environment.NewLine;
			foreach (var row in summaryGrid.Rows.Cast<DataGridViewRow>())
			{
				var billNumber = (row.Cells[StringResources.GetString(75927)].Value != null) ? row.Cells[StringResources.GetString(75927)].Value.ToString() : string.Empty;
				if (!string.IsNullOrEmpty(row.Cells[StringResources.GetString(75950)].Value.ToString()))
				{
					var reference = row.Cells[StringResources.GetString(75950)].Value.ToString();
					var billDescription = row.Cells[StringResources.GetString(75213)].Value;
					text = text + string.Format(StringResources.GetString(75979), reference, billDescription, billNumber, Environment.NewLine);
				}
			}
			text = text + StringResources.GetString(76209);
			return text;
		}

		/// <summary>
		/// Cancellation is checked only once, before the insert starts. The call uses connection
		/// values held in form fields.
		/// </summary>
		private void OnQbDoWork(object sender, DoWorkEventArgs e)
		{
			var worker = sender as BackgroundWorker;
			if (worker.CancellationPending)
			{
				e.Cancel = (IntConstants.GetIndex(43632) != 0);
			}
			else
			{
				// ReportProgress raises ProgressChanged on the thread that started the worker, so
				// the handler can safely update controls.
				worker.ReportProgress(IntConstants.GetIndex(43636));
				qbSuccess = qbService.InsertRecord(companyFilePath, qbAccountName, password, appName, appId, connectionMode,
					errorMessage, footerText);
			}
		}

		private void OnQbProgressChanged(object sender, ProgressChangedEventArgs e)
		{
			// Only this one progress value changes the indicator. Any other reported value is
			// ignored.
			if (e.ProgressPercentage == IntConstants.GetIndex(43640))
			{
				this.loadingIndicator.Visible = (IntConstants.GetIndex(43644) != 0);
				this.statusLabel.Visible = (IntConstants.GetIndex(43648) != 0);
				this.loadingIndicator.IsRunning = (IntConstants.GetIndex(43652) != 0);
			}
		}

		/// <summary>
		/// Runs once DoWork has finished, and closes the form whatever qbSuccess holds.
		/// </summary>
		private void OnQbWorkCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			var writer = new QbResultWriter();
			var sb = new StringBuilder();

			if (recacheQBVendors)
			{
				sb.Append(StringResources.GetString(76248));
			}

			if (recacheQBItems)
			{
				sb.Append(StringResources.GetString(76265));
			}

			var result = sb.ToString();
			// If neither flag is set, the string is empty and Split returns a single empty
			// element.
			writer.RecacheLists(result.Split((char)IntConstants.GetIndex(43664)));

			Close();
		}

		#endregion

		#region Form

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

		#endregion
	
	}
}
