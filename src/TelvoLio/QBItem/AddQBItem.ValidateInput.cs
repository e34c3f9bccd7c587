/*
 * Checks the add-item form's required fields and saves the item's data row on a background worker.
 * ValidateInput gathers one message per missing entry and shows them together in an alert. The
 * worker's DoWork saves ItemDR and stores the returned ID in the qbItemID field. The completion
 * handler then reads that ID on the UI thread to stamp the row, append it to the income account
 * table, record a cross-reference and update the lookup store before closing the form.
 */
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Singletons;
namespace TelvoLio.QBItem
{
	public partial class AddQBItem : OfficeForm
	{
		private bool ValidateInput()
		{
			List<string> list = new List<string>();
			if (itemComboBox.SelectedItem == null)
			{
				list.Add(StringResources.GetString(49820));
			}
			// The category test decides which box is required; the same test at the SKU assignment
			// picks which box's text becomes the SKU, so the two must stay in step.
			if (ItemCategory.Current == StringResources.GetString(16791))
			{
				if (string.IsNullOrEmpty(nameBox.Text))
				{
					list.Add(StringResources.GetString(49863));
				}
			}
			else if (string.IsNullOrEmpty(descriptionBox.Text))
			{
				list.Add(StringResources.GetString(29698));
			}
			if (list.Count > IntConstants.GetIndex(15268))
			{
				string text = StringResources.GetString(49882);
				for (int i = IntConstants.GetIndex(15272); i < list.Count; i += IntConstants.GetIndex(15276))
				{
					text = string.Concat(text, list[i], StringResources.GetString(1602));
				}
				// alertTimeout is a field, so this increase carries over to later failed
				// validations.
				alertTimeout += IntConstants.GetIndex(15280);
				AlertCreator.BuildSuccessAlert(StringResources.GetString(23694) + text, alertTimeout, IntConstants.GetIndex(15284), IntConstants.GetIndex(15288), (eDesktopAlertColor)IntConstants.GetIndex(15292), (eAlertPosition)IntConstants.GetIndex(15296)).Show();
				return IntConstants.GetIndex(15300) != 0;
			}
			return IntConstants.GetIndex(15304) != 0;
		}

		private void OnLookupDoWork(object sender, DoWorkEventArgs e)
		{
			// Without a BackgroundWorker there is no progress to report through, so the save is
			// skipped.
			if (!(sender is BackgroundWorker backgroundWorker))
			{
				e.Result = IntConstants.GetIndex(15308) != 0;
				return;
			}
			backgroundWorker.ReportProgress(IntConstants.GetIndex(15312));
			qbItemID = idReader.SaveRow(ItemDR);
		}

		private void OnHelpRequested(object sender, HelpEventArgs e)
		{
			UtilityExtensions.OpenHelp(GetType());
		}

		private void OnLookupProgressChanged(object sender, ProgressChangedEventArgs e)
		{
			if (e.ProgressPercentage == IntConstants.GetIndex(15316))
			{
				busyIndicator.Visible = IntConstants.GetIndex(15320) != 0;
				busyIndicator.IsRunning = IntConstants.GetIndex(15324) != 0;
				statusLabel.Visible = IntConstants.GetIndex(15328) != 0;
				quit = IntConstants.GetIndex(15332) != 0;
			}
		}

		private void OnLookupCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			if (e.Error != null)
			{
				busyIndicator.IsRunning = IntConstants.GetIndex(15336) != 0;
				busyIndicator.Visible = IntConstants.GetIndex(15340) != 0;
				statusLabel.Visible = IntConstants.GetIndex(15344) != 0;
				MessageBox.Show(this, e.Error.Message);
				return;
			}
			// Runs on the UI thread after DoWork has returned, so qbItemID holds the saved row's
			// ID by this point.
			qbItemSku = (ItemCategory.Current == StringResources.GetString(16791)) ? nameBox.Text : descriptionBox.Text;
			ItemDR[StringResources.GetString(8811)] = qbItemID;
			// Inserting at Rows.Count appends the row at the end, and AcceptChanges then marks the
			// table's rows as unchanged.
			incomeAccountTable.Rows.InsertAt(ItemDR, incomeAccountTable.Rows.Count);
			incomeAccountTable.AcceptChanges();
			itemDbConnection.InsertQBItemxRef(currentRow[StringResources.GetString(47263)].ToString(), qbItemID, qbItemSku);
			lookupDbConnection.Update(ItemDR);
			busyIndicator.IsRunning = IntConstants.GetIndex(15336) != 0;
			busyIndicator.Visible = IntConstants.GetIndex(15340) != 0;
			statusLabel.Visible = IntConstants.GetIndex(15344) != 0;
			Close();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
