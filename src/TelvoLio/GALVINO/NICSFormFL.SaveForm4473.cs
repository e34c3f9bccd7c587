/*
 * Runs the Form 4473 queue: the selected row of a grid of status records drives saving or sending
 * the matching 4473 record, and transferred statuses are split into a second grid. Save and send
 * both load the record, check CanSubmitForm, insert a status row, update the record through
 * F4473DAL.Upsert and end with RefreshGrids. Each alert first adds 2000 to the shared
 * alertCounter, which is then passed to DesktopAlert.Show.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using TelvoLio.WebHelp;
using TelvoLio.Models;

namespace TelvoLio.GALVINO
{
	public partial class NICSFormFL : OfficeForm
	{
		private void ReleaseBrowserOnClose(Object sender, FormClosingEventArgs e)
		{
			// Clears the embedded browser by sending it to a blank page as the form closes.
			WebHelpTools.NavigateBlank(browser);
		}

		private void OnHelpRequested(object sender, HelpEventArgs hlpevent)
		{
			// Starts from FindHelp's form. The loop replaces it only when the first form named
			// MDIMainTabbed is also a HelpForm, and stops at that first match either way.
			HelpForm existingHelp=FindHelp();
			foreach (Form openForm in Application.OpenForms)
			{
				if (openForm.Name=="MDIMainTabbed")
				{
					existingHelp=openForm as HelpForm ?? existingHelp;
					break;
				}
			}
			existingHelp.Name="NICSFormFL_Help";
			existingHelp.BringToFront();
			existingHelp.WindowState=FormWindowState.Normal;
			WebHelpTools.AllowBackNavigation(existingHelp);
			bool wHFound = WebHelpTools.FindForHelp(existingHelp);
			existingHelp.Show();
		}
		
		private void RefreshGrids()
		{
			statusRecords=StatusDAL.SelectAll(dataAccess, 0);
			List<Status_Model> conflotStatusList = new List<Status_Model>();
			// Walks backwards so RemoveAt never shifts an index still to be visited, which leaves
			// dataGrid2 in reverse order. Example: [A Retrieved, B Transferred, C Transferred]
			// leaves [A] in dataGrid and [C, B] in dataGrid2.
			for (int i = statusRecords.Count - 1; i >= 0; i--)
			{
				// Null or empty descriptions stay in the main grid, and the match ignores
				// surrounding spaces but not case.
				if(!string.IsNullOrEmpty(statusRecords[i].codeDescr))
				{
					switch (statusRecords[i].codeDescr.Trim()) {
						case "Transferred":
							conflotStatusList.Add(statusRecords[i]);
							statusRecords.RemoveAt(i);
							break;
					}
				}
			};
            dataGrid.DataSource=statusRecords;
			dataGrid2.DataSource=conflotStatusList;
		}

		private void OnFormClosing(object sender, CancelEventArgs e)
		{
				// With no row selected, the close is cancelled whenever alertCounter is nonzero
				// after the 2000 increment. With a row selected, the alert timer stops and the
				// close goes ahead.
				if (dataGrid.SelectedRows.Count == 0)
				{
					alertCounter += (2000);
					DesktopAlert.Show("Please select a record in the queue.", alertCounter, 320, 160, DevComponents.DotNetBar.Controls.eDesktopAlertColor.Default, DevComponents.DotNetBar.Controls.eAlertPosition.TopRight);
					e.Cancel = (alertCounter != (0));
				} else{
					alertTimer.Stop();
				}
		}

		private void OnDropDownClosing(object sender, ToolStripDropDownClosingEventArgs e)
		{
				alertTimer.Stop();
		}

		private void OnSaveForm4473(Object sender, EventArgs e)
		{
				// Requires a selected row, whose first cell must convert to an int transaction
				// number.
				int transNumber=Convert.ToInt32(dataGrid.Rows[dataGrid.SelectedRows[0].Index].Cells[0].Value);
				currentRecord = F4473DAL.Select(dataAccess,transNumber);
				if (!CanSubmitForm())
				{
					alertCounter += 2000;
					DesktopAlert.Show("Form 4473 is not complete for transaction " + transNumber.ToString() + ".", alertCounter, 320, 160, DevComponents.DotNetBar.Controls.eDesktopAlertColor.Default, DevComponents.DotNetBar.Controls.eAlertPosition.TopRight);
					return;
				}
				// When signature capture returns false, nothing is inserted or upserted, but the
				// grids still refresh.
				if (CaptureSignatures())
				{
					// Status code 1 with "Retrieved" records the save, and the record is updated
					// only if this insert succeeds.
					if (StatusDAL.InsertStatus(dataAccess, transNumber, 1, "Retrieved", DateTime.Now))
					{
						alertCounter += 2000;
						DesktopAlert.Show("Form 4473 saved for transaction " + transNumber.ToString() + ".", alertCounter, 320, 160, DevComponents.DotNetBar.Controls.eDesktopAlertColor.Default, DevComponents.DotNetBar.Controls.eAlertPosition.TopRight);
						DateTime timestamp = currentRecord.TransactionTimestamp; 
						DateTime now = DateTime.Now;
						// Compares calendar dates, so this branch matches any transaction
						// timestamp that falls on today.
						if (timestamp.Date == now.Date && currentRecord.BackgroundCheckConflotStatus == 0)
						{
							currentRecord.BackgroundCheckConflotStatus=2;
							// Stores midnight of today, not the current time.
							currentRecord.BackgroundCheckCompletedTimeStamp=DateTime.Now.Date;
						}
						else if (currentRecord.BackgroundCheckStatus == 0)
						{
							currentRecord.BackgroundCheckStatus=2;
							using (ProceedDate ProceedDatePop = new ProceedDate("Proceed Date"))
							{
								var result = ProceedDatePop.ShowDialog();
								// The picked date is stored only when the dialog is confirmed.
								if (result == DialogResult.OK)
									currentRecord.BackgroundCheckProceedDate = ProceedDatePop.dateTimeInputProceed.Value;
							}
						}
						// Upserts even when neither branch changed the record.
						F4473DAL.Upsert(dataAccess,currentRecord);
					}
					else
					{
						alertCounter += 2000;
						DesktopAlert.Show("Form 4473 could not be saved for transaction " + transNumber.ToString() + ".", alertCounter, 320, 160, DevComponents.DotNetBar.Controls.eDesktopAlertColor.Default, DevComponents.DotNetBar.Controls.eAlertPosition.TopRight);
					}
				}
				RefreshGrids();
		}

		private void OnSendForm4473(object sender, EventArgs e)
		{
				int transNumber=Convert.ToInt32(dataGrid.Rows[dataGrid.SelectedRows[0].Index].Cells[0].Value);
				currentRecord = F4473DAL.Select(dataAccess,transNumber);
				if (!CanSubmitForm())
				{
					alertCounter += 2000;
					DesktopAlert.Show("Form 4473 is not ready to send for transaction " + transNumber.ToString() + ".", alertCounter, 320, 160, DevComponents.DotNetBar.Controls.eDesktopAlertColor.Default, DevComponents.DotNetBar.Controls.eAlertPosition.TopRight);
					return;
				}
				// The "Transferred" text is the value that RefreshGrids moves into dataGrid2.
				if(StatusDAL.InsertStatus(dataAccess, transNumber, 2, "Transferred", DateTime.Now))
				{
					alertCounter += 2000;
					DesktopAlert.Show("Form 4473 sent for transaction " + transNumber.ToString() + ".", alertCounter, 320, 160, DevComponents.DotNetBar.Controls.eDesktopAlertColor.Default, DevComponents.DotNetBar.Controls.eAlertPosition.TopRight);
					currentRecord.SetBackgroundStatus(2);
                    F4473DAL.Upsert(dataAccess, currentRecord);
				}
				else
				{
					alertCounter += 2000;
					DesktopAlert.Show("Form 4473 could not be sent for transaction " + transNumber.ToString() + ".", alertCounter, 320, 160, DevComponents.DotNetBar.Controls.eDesktopAlertColor.Default, DevComponents.DotNetBar.Controls.eAlertPosition.TopRight);
				}
				// Runs after both a successful and a failed insert, but not after a failed
				// readiness check.
				RefreshGrids();
		}
	}
	
}
