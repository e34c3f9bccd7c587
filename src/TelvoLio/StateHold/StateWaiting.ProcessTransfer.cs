/*
 * Two grid event handlers that act on the record behind the selected row, found by the id in its
 * ID column and loaded into the shared currentRecord field. Both stop early with an alert when
 * RequiresSignature returns false. ProcessTransfer captures signatures, submits the state hold and
 * adjusts the record's ATFE fields. ProcessTransferWithPrompt asks for confirmation, optionally
 * updates and exports an AFPL_307 report, and then reports whether backgrounds are ready. Both
 * bump alertCount before every alert and finish with RefreshStatuses.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Microsoft.Web.WebView2.WinForms;
using Microsoft.Web.WebView2.Core;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using TelvoLio.LEEP;

namespace TelvoLio.StateHold
{
	public partial class StateWaiting : OfficeForm
	{
		private void ProcessTransfer(object sender, EventArgs e)
		{
			// Needs at least one selected row, otherwise SelectedRows[0] throws.
			int id = Convert.ToInt32(grid.Rows[grid.SelectedRows[0].Index].Cells[
				DataGridViewColumns.clID].Value);
			currentRecord
				= dataAccess.GetF4473(id);
			if (false == RequiresSignature())
			{
				// alertCount rises with each alert shown and is passed as each Alert's second
				// argument.
				alertCount += 10;
				new TelvoLio.Alert("State hold is not done yet for #" + id.ToString() + ".",
					alertCount,
					0x4B2E83, 10,
					eDesktopAlertColor.Purple,
					eAlertPosition.BottomLeft).Show();
				// Returning here skips RefreshStatuses.
				return;
			}
			if (CaptureSignatures())
			{
				// A false result leaves the record unwritten and shows the failure alert instead.
				if (dataAccess.OpenEACFileForThisFFLBatch(id, 1,
					"Submitting to local tool",
					DateTime.Now))
				{
					alertCount += 20;

					new TelvoLio.Alert("Submitted state hold for #" + id.ToString() + ".",
						alertCount,
						0x4B2E83, 10,
						eDesktopAlertColor.Purple,
						eAlertPosition.BottomLeft).Show();

					DateTime submittedDate = currentRecord.ATFE_Order_Submitted_Date;
					DateTime today = DateTime.Now;

					// Compared against midnight today, so a record submitted yesterday with status
					// 0 becomes Waiting. One submitted earlier today is not earlier than
					// today.Date, so it falls through to the Waiting check.
					if (submittedDate < today.Date && currentRecord.ATFE_Status == 0)
					{
						currentRecord.ATFE_Status = TelvoLiohared.ATFE_Status_Waiting;
					}
					else if (currentRecord.ATFE_Status == TelvoLiohared.ATFE_Status_Waiting)
					{
						currentRecord.ATFE_Status_Report = TelvoLiohared.ATFE_Status_Waiting;
						// The processed date is taken from the picker only when the dialog is
						// confirmed.
						using (ProceedDate pro = new ProceedDate(TelvoLiohared.ATFE))
						{
							DialogResult result = pro.ShowDialog();
							if (result == DialogResult.OK)
								currentRecord.ATFE_OrderProcessedOn = pro.dateTimeInputProceed.Value;
						}
					}
					// The record is saved on every successful submit, even when neither branch
					// changed it.
					dataAccess.UpdateF4473(currentRecord);
				}
				else
				{
					alertCount += 20;

					new TelvoLio.Alert("Could not submit state hold for #" + id.ToString() + ".",
						alertCount,
						0x4B2E83, 10,
						eDesktopAlertColor.Purple,
						eAlertPosition.BottomLeft).Show();
				}
			}
			RefreshStatuses();
		}

		private void ProcessTransferWithPrompt(object sender, EventArgs e)
		{
			int id = Convert.ToInt32(grid.Rows[grid.SelectedRows[0].Index].Cells[
				DataGridViewColumns.clID].Value);
			currentRecord
				= dataAccess.GetF4473(id);
			if (false == RequiresSignature())
			{
				alertCount += 20;

				new TelvoLio.Alert("State hold not verified for #" + id.ToString() + ".",
					alertCount,
					0x4B2E83, 10,
					eDesktopAlertColor.Purple,
					eAlertPosition.BottomLeft).Show();
				return;
			}
			// When the service check is false, the prompt uses column 1's text. Only background
			// readiness is reported, with no record update or export.
			if (!GlobalActionsBackground.IsServiceAvailable())
			{
				// Answering No skips straight to RefreshStatuses.
				if (MessageBox.Show(grid.Rows[grid.SelectedRows[0].Index].Cells[1].Value.ToString() +
					"\n\nDo you want to proceed with checking ATFE Status?",
					nameof(LocalSettings.LS_ACTIVATE_STATE_HOLD), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1)
					== DialogResult.Yes)
				{
					if (dataAccess.Get_Backgrounds_Ready_to_Go(id))
					{
						alertCount += 20;

						new TelvoLio.Alert("Backgrounds for #" + id.ToString() + " are ready to go.",
							alertCount,
							0x4B2E83, 10,
							eDesktopAlertColor.Purple,
							eAlertPosition.BottomLeft).Show();
					}
					else
					{
						alertCount += 20;

						new TelvoLio.Alert("Background check for #" + id.ToString() + " is still waiting.",
							alertCount,
							0x4B2E83, 10,
							eDesktopAlertColor.Purple,
							eAlertPosition.BottomLeft).Show();
					}
				}
			}
			else if (MessageBox.Show(grid.Rows[grid.SelectedRows[0].Index].Cells["Description"].Value.ToString() +
				"\n\nDo you want to proceed with checking ATFE Status?",
				nameof(LocalSettings.LS_ACTIVATE_STATE_HOLD), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1)
				== DialogResult.Yes)
			{
				// The record is loaded again after the prompt, so the date checks use its stored
				// state.
				currentRecord
					= dataAccess.GetF4473(id);
				var submittedDate = currentRecord.ATFE_Order_Submitted_Date;
				DataTable dtAFPL_307;
				DateTime today = DateTime.Now;

				// Example: submitted yesterday and already Waiting sets ATFE_Result. Any other
				// case stamps the result status and the current time.
				if (submittedDate < today.Date && currentRecord.ATFE_Status == TelvoLiohared.ATFE_Status_Waiting)
				{
					currentRecord.ATFE_Result = TelvoLiohared.ATFE_Status_Waiting;
				}
				else
				{
					currentRecord.ATFE_Result_Status = TelvoLiohared.ATFE_Status_Waiting;
					currentRecord.ATFE_Result_Date = DateTime.Now;
				}
				dataAccess.UpdateF4473(currentRecord);
				// The record is reloaded after the save so currentRecord matches what was stored.
				currentRecord
					= dataAccess.GetF4473(id);

				dtAFPL_307
					= dataAccess.GetAFPL_307StatusReport("AFPL_307", id,
						TelvoLiohared.ATFEReport_TradeName, TelvoLiohared.ATFEReport_ExpDate, TelvoLiohared.ATFEReport_ShipFirst, TelvoLiohared.ATFEReport_ByLast, true);
				// The report table built for this id is handed to gridBinder for export.
				gridBinder.ExportTable(id, dtAFPL_307, true);
				if (dataAccess.Get_Backgrounds_Ready_to_Go(id))
				{
					alertCount += 20;

					new TelvoLio.Alert("Backgrounds for #" + id.ToString() + " are ready to go.",
						alertCount,
						0x4B2E83, 10,
						eDesktopAlertColor.Purple,
						eAlertPosition.BottomLeft).Show();
				}
				else
				{
					alertCount += 20;

					new TelvoLio.Alert("Background check for #" + id.ToString() + " is still waiting.",
						alertCount,
						0x4B2E83, 10,
						eDesktopAlertColor.Purple,
						eAlertPosition.BottomLeft).Show();
				}
			}
			// Runs on every path past the signature gate, including a No answer.
			RefreshStatuses();
		}

	}
}
