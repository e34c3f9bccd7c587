/*
 * Handles two grid actions on NICS records: submitting the selected record for a background check,
 * and recording a review once a waiting period has passed. Both actions read the record ID from
 * the selected grid row and load that record into the shared currentForm field. They report each
 * outcome through App.Toaster, raising the shared alertCount first, and end by calling
 * LoadStatusList. Submit saves first and stops if the save fails. Review works out a due date from
 * NICSTime by stepping through days and shifting past weekends and holidays.
 */
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;


using PdfExport;

using System;
using System.Data;
using System.Windows.Forms;

// ReSharper disable once CheckNamespace
namespace TelvoLio.GALVINO;

public partial class NICSFormPA : OfficeForm
{
	#region Main Form Events
	private void OnSubmitClick(object sender, EventArgs e)
	{
		var recordID = Convert.ToInt32(grid.Rows[grid.SelectedRows[ResourceBlob.ReadInt32(35868)].Index].Cells[ResourceBlob.ReadInt32(35872)].Value);
		// currentForm is replaced with the stored record for this ID before the save is attempted.
		currentForm = dataAccess.RetrieveSingleRecordByID(recordID);

		if (!TrySaveForm())
		{
			// alertCount only grows and is shared by both handlers; each toast gets the running
			// total.
			alertCount += ResourceBlob.ReadInt32(35876);
			App.Toaster("Unable to save record " + recordID.ToString() + ".", alertCount, ResourceBlob.ReadInt32(35880), ResourceBlob.ReadInt32(35884), (eDesktopAlertColor)ResourceBlob.ReadInt32(35888), (eAlertPosition)ResourceBlob.ReadInt32(35892)).Show();
			// Returning here skips LoadStatusList, so the grid is not refreshed after a failed
			// save.
			return;
		}

		// Without manual approval, the record is submitted as-is after confirmation. No status
		// fields are changed and GeneratePdf is not called.
		if (!NICSStatus.ManualApprovalSelected())
		{
			if (App.Show(
				    grid.Rows[grid.SelectedRows[ResourceBlob.ReadInt32(35896)].Index].Cells[ResourceBlob.ReadInt32(35900)].Value.ToString() + " - submit this transaction for a background check?", "NICS Check",
				    (MessageBoxButtons)ResourceBlob.ReadInt32(35904), (MessageBoxIcon)ResourceBlob.ReadInt32(35908),
				    (MessageBoxDefaultButton)ResourceBlob.ReadInt32(35912)) == (DialogResult)ResourceBlob.ReadInt32(35916))
			{
				if (dataAccess.SubmitNics(recordID))
				{
					alertCount += ResourceBlob.ReadInt32(35920);
					App.Toaster("Record " + recordID.ToString() + " was submitted.", alertCount, ResourceBlob.ReadInt32(35924), ResourceBlob.ReadInt32(35928), (eDesktopAlertColor)ResourceBlob.ReadInt32(35932), (eAlertPosition)ResourceBlob.ReadInt32(35936)).Show();
				}
				else
				{
					alertCount += ResourceBlob.ReadInt32(35940);
					App.Toaster("Record " + recordID.ToString() + " was not submitted.", alertCount, ResourceBlob.ReadInt32(35944), ResourceBlob.ReadInt32(35948), (eDesktopAlertColor)ResourceBlob.ReadInt32(35952), (eAlertPosition)ResourceBlob.ReadInt32(35956)).Show();
				}
			}
		}
		else if (App.Show(
			         grid.Rows[grid.SelectedRows[ResourceBlob.ReadInt32(35960)].Index].Cells[ResourceBlob.ReadInt32(35964)].Value.ToString() + " - submit this transaction for a background check?", "NICS Check",
			         (MessageBoxButtons)ResourceBlob.ReadInt32(35968), (MessageBoxIcon)ResourceBlob.ReadInt32(35972),
			         (MessageBoxDefaultButton)ResourceBlob.ReadInt32(35976)) == (DialogResult)ResourceBlob.ReadInt32(35980))
		{
			// The record is re-read after the save, so the status edits below apply to the freshly
			// loaded copy.
			currentForm = dataAccess.RetrieveSingleRecordByID(recordID);
			var nicsTime = currentForm.NICSTime;
			var now = DateTime.Now;

			// Comparing against midnight today means any NICSTime later today or after counts. For
			// example, NICSTime at 10:00 today is later than 00:00 today, so a record with
			// RecordStatus 0 takes the first branch. A NICSTime from yesterday falls to the else
			// branch, which restamps it with the current time.
			if (nicsTime > now.Date && currentForm.RecordStatus == 0)
			{
				currentForm.RecordStatus = ResourceBlob.ReadInt32(35984);
			}
			else
			{
				currentForm.ApprovalStatus = ResourceBlob.ReadInt32(35988);
				currentForm.NICSTime = DateTime.Now;
			}

			// The update and PDF happen before SubmitNics and are not undone if the submission
			// fails.
			dataAccess.Update(currentForm);
			GeneratePdf();

			if (dataAccess.SubmitNics(recordID))
			{
				alertCount += ResourceBlob.ReadInt32(35992);
				App.Toaster("Record " + recordID.ToString() + " was submitted.", alertCount, ResourceBlob.ReadInt32(35996), ResourceBlob.ReadInt32(36000), (eDesktopAlertColor)ResourceBlob.ReadInt32(36004), (eAlertPosition)ResourceBlob.ReadInt32(36008)).Show();
			}
			else
			{
				alertCount += ResourceBlob.ReadInt32(36012);
				App.Toaster("Record " + recordID.ToString() + " was not submitted.", alertCount, ResourceBlob.ReadInt32(36016), ResourceBlob.ReadInt32(36020), (eDesktopAlertColor)ResourceBlob.ReadInt32(36024), (eAlertPosition)ResourceBlob.ReadInt32(36028)).Show();
			}
		}

		LoadStatusList();
	}

	private void OnReviewClick(object sender, EventArgs e)
	{
		var recordID = Convert.ToInt32(grid.Rows[grid.SelectedRows[ResourceBlob.ReadInt32(36032)].Index].Cells[ResourceBlob.ReadInt32(36036)].Value);
		currentForm = dataAccess.RetrieveSingleRecordByID(recordID);

		// The holiday table is queried once per stepped day inside the loop.
		var holidays = BuildHolidayTable();
		var dueDate = currentForm.NICSTime;

		// count forward business days, skipping weekends and holidays
		for (int day = ResourceBlob.ReadInt32(36040); day >= ResourceBlob.ReadInt32(36104); day -= ResourceBlob.ReadInt32(36100))
		{
			dueDate = dueDate.AddDays(ResourceBlob.ReadDouble(36044));
			// On the iteration where day is zero, dueDate only takes the plain step, with no
			// weekend or holiday shifting.
			if (day != 0)
			{
				if (dueDate.DayOfWeek == (DayOfWeek)ResourceBlob.ReadInt32(36052))
				{
					dueDate = dueDate.AddDays(ResourceBlob.ReadDouble(36056));
				}
				if (dueDate.DayOfWeek == DayOfWeek.Sunday)
				{
					dueDate = dueDate.AddDays(ResourceBlob.ReadDouble(36064));
				}
				// The date is written in the # literal form that DataTable.Select expects.
				// Invariant culture keeps the month/day order fixed regardless of the user's
				// locale.
				if (holidays.Select("HolidayDate = #" + dueDate.ToString("MM/dd/yyyy", System.Globalization.CultureInfo.InvariantCulture) + "#").Length != 0)
				{
					dueDate = dueDate.AddDays(ResourceBlob.ReadDouble(36072));
					// After a holiday shift the weekend checks run again, but the holiday table is
					// not consulted a second time.
					if (dueDate.DayOfWeek == (DayOfWeek)ResourceBlob.ReadInt32(36080))
					{
						dueDate = dueDate.AddDays(ResourceBlob.ReadDouble(36084));
					}
					if (dueDate.DayOfWeek == DayOfWeek.Sunday)
					{
						dueDate = dueDate.AddDays(ResourceBlob.ReadDouble(36092));
					}
				}
			}
		}

		// While the due date is still ahead, only the notice is shown; signatures are not captured
		// and nothing is written.
		if (dueDate > DateTime.Now)
		{
			alertCount += ResourceBlob.ReadInt32(36108);
			App.Toaster("The waiting period ends on " + dueDate.ToShortDateString(), alertCount, ResourceBlob.ReadInt32(36112), ResourceBlob.ReadInt32(36116), (eDesktopAlertColor)ResourceBlob.ReadInt32(36120), (eAlertPosition)ResourceBlob.ReadInt32(36124)).Show();
		}
		else if (CaptureSignatures())
		{
			// The record is re-read after signature capture so the status change applies to the
			// current stored copy.
			currentForm = dataAccess.RetrieveSingleRecordByID(recordID);
			if (dataAccess.AddAuditEntry(recordID, ResourceBlob.ReadInt32(36128), "Reviewed", DateTime.Now))
			{
				alertCount += ResourceBlob.ReadInt32(36132);
				App.Toaster("Review was recorded for record " + recordID.ToString() + ".", alertCount, ResourceBlob.ReadInt32(36136), ResourceBlob.ReadInt32(36140), (eDesktopAlertColor)ResourceBlob.ReadInt32(36144), (eAlertPosition)ResourceBlob.ReadInt32(36148)).Show();
				// Transaction status is only changed when the audit entry was written.
				currentForm.TransactionStatus = ResourceBlob.ReadInt32(36152);
				currentForm.TransactionStatusDate = DateTime.Now;
				dataAccess.Update(currentForm);
			}
			else
			{
				alertCount += ResourceBlob.ReadInt32(36156);
				App.Toaster("Unable to record review for record " + recordID.ToString() + ".", alertCount, ResourceBlob.ReadInt32(36160), ResourceBlob.ReadInt32(36164), (eDesktopAlertColor)ResourceBlob.ReadInt32(36168), (eAlertPosition)ResourceBlob.ReadInt32(36172)).Show();
			}
		}

		LoadStatusList();
	}
	#endregion
}
