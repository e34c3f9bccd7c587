using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using TelvoLio.Models;

namespace TelvoLio.Seller
{
    public partial class F4473Seller : OfficeForm
    {
		/// <summary>
		/// Handles the complete and cancel buttons: completing stores the finished status, cancelling deletes the form after confirmation.
		/// </summary>
		/// <param name="sender">The sender of the event.</param>
		/// <param name="e">The event data.</param>
		private void OnActionButtonClick(object sender, EventArgs e)
		{
			string text = ((ButtonX)sender).Name;
			if (text == "buttonComplete")
			{
				// Only the complete button reaches this branch; every other button except cancel
				// falls through to the early return below.
				statusModel.F4473_Status = 3;
				// Blank notes fall back to the short text for status 3, so the stored description
				// is never empty; entered notes are trimmed first.
				statusModel.F4473_Status_Desc = ((!string.IsNullOrEmpty(notesBox.Text)) ? notesBox.Text.Trim() : F4473ISBN.trans4473statusShort[3]);
				DateTime value = DateTime.Now;
				statusModel.F4473_Status_Date = value.ToString();
				using (DataAccess database = new DataAccess())
				{
					F4473_data.UpdateStatus(database, statusModel);
				}
				BindGrids();
				refreshTimer.Stop();
				wizard.SelectedPageIndex = 0;
				return;
			}
			if (text != "buttonCancel")
			{
				return;
			}
			// Button2 is the default, so pressing Enter answers No and keeps the form.
			if (FlatMessageBox.Show(trans4473SystemTrans.CnstNFA4473PromptCancelSell, trans4473SystemTrans.CnstNFA4473PromptCancelSellTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
			{
				using (DataAccess database = new DataAccess())
				{
					F4473_data.Delete(database, currentForm.F4473_ID);
				}
				// Each alert gets a new id from this counter.
				alertCount += 1;
				DesktopAlert.Show(string.Format(trans4473SystemTrans.CnstNFATransActionsAlertSellCanceled4473, currentForm.F4473_ID), alertCount, 1, 3000, eDesktopAlertColor.Yellow, eAlertPosition.BottomRight);
				BindGrids();
				refreshTimer.Stop();
				wizard.SelectedPageIndex = 0;
			}
		}

		/// <summary>
		/// Event that is triggered when the form is closing.
		/// </summary>
		private void HandleFormClosing(object sender, CancelEventArgs e)
		{
			// Closing always resets the status to 0 with an empty description, even after
			// completing set it to 3.
			statusModel.F4473_Status_Desc = string.Empty;
			statusModel.F4473_Status = 0;
			using (DataAccess database = new DataAccess())
			{
				F4473_data.UpdateStatus(database, statusModel);
			}
			ResetControls();
		}

		/// <summary>
		/// Event handler for wizard page changes; reloads the form record and sets the wizard buttons.
		/// </summary>
		/// <param name="sender">The sender of the event.</param>
		/// <param name="e">The event arguments.</param>
		private void HandleWizardPageChanging(object sender, WizardCancelPageChangeEventArgs e)
		{
			using (DataAccess database = new DataAccess())
			{
				// The record is reloaded on every page change, so the checks below and later
				// actions use the current database row for the selected firearm.
				currentForm = F4473_data.GetDataRow(database, SelectedFirearmId);
			}
			// A read-only view with a qualifying firearm can only finish, not step to the next
			// page.
			if (isReadOnly && HasQualifyingFirearm())
			{
				DescriptionPage.NextButtonEnabled = eWizardButtonState.False;
				DescriptionPage.FinishButtonEnabled = eWizardButtonState.True;
				wizard.FormAcceptButton = eWizardFormAcceptButton.Finish;
				return;
			}
			DescriptionPage.NextButtonEnabled = eWizardButtonState.Auto;
			wizard.FormAcceptButton = eWizardFormAcceptButton.Next;
		}
    }
}
