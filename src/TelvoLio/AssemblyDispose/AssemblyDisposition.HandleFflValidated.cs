/*
 * When the FFL validator reports a valid, unexpired licence, this handler copies vendor details
 * into the form and saves an audit record. It first tries to update the record by vendor ID and
 * adds a new one if the update throws. It then refills the firearms combo and selects the row
 * whose FFLNumber equals the returned ID. Any exception is swallowed, and the busy indicators are
 * then hidden and the details panel shown.
 */
using System;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.Editors;
using DevComponents.DotNetBar.Controls;
using DevComponents.Editors.DateTimeAdv;
using TelvoLio.AssemblyAcquire;
using TelvoLio.Controls;
using FFLEventArgs = TelvoLio.AssemblyAcquire.FFLEventArgs;
using System.Data;

namespace TelvoLio.AssemblyDispose;

public partial class AssemblyDisposition : OfficeForm
{
	private void HandleFflValidated(object sender, FFLEventArgs e)
	{
		try
		{
			if (e.IsValid)
			{
				var _ = textBoxFFLValidator.ExpDate;
				if (!textBoxFFLValidator.Expired)
				{
					// The selected row is read before the combo is refilled. A SelectedIndex of -1
					// throws here, and the outer catch then skips every update.
					DataRow dataRow = ((DataTable)firearmsComboBox.DataSource).Rows[firearmsComboBox.SelectedIndex];
					try
					{
						// A missing or non-numeric FFLNumber sets the vendor ID to 0 instead of
						// aborting.
						textBoxFFLValidator.VendorID = int.Parse(dataRow["FFLNumber"].ToString());
					}
					catch
					{
						textBoxFFLValidator.VendorID = 0;
					}
					modelBox.SetText(textBoxFFLValidator.VendorStreet1.TrimText());
					notesTextBox.SetText(textBoxFFLValidator.VendorZip);
					dateAcquired.SetTextNonNull(textBoxFFLValidator.ExpDate);
					dateAcquiredInput.SetTextNonNull(DateTime.Now);
					if (string.Empty.Equals(importerBox.GetEntryText()))
					{
						importerBox.SetText(textBoxFFLValidator.VendorPhone);
					}
					int id = 0;
					try
					{
						// The fields are read back from the controls after the SetText calls
						// above, so the record holds the values just filled in.
						id = auditLog.UpdateRecord(textBoxFFLValidator.VendorID, textBoxFFLValidator.VendorName, modelBox.GetEntryText(), barrelLengthBox.GetEntryText(), dispositionTypeBox.GetEntryText(), caliberCombo.GetEntryText(), notesTextBox.GetEntryText(), importerBox.GetEntryText(), textBoxFFLValidator.GetEntryText(), dateAcquired.GetTextAsDate(), DateTime.Now);
					}
					catch
					{
						id = auditLog.AddRecord(textBoxFFLValidator.VendorName, modelBox.GetEntryText(), barrelLengthBox.GetEntryText(), dispositionTypeBox.GetEntryText(), caliberCombo.GetEntryText(), notesTextBox.GetEntryText(), importerBox.GetEntryText(), textBoxFFLValidator.GetEntryText(), dateAcquired.GetTextAsDate(), DateTime.Now, 0);
					}
					firearmsComboBox.FillCombo();
					if (id > 0)
					{
						// num starts at 0 and is incremented for every row before the match. If no
						// row matches, it ends at row count and the previous selectedRow is kept.
						int num = 0;
						foreach (DataRow row2 in ((DataTable)firearmsComboBox.DataSource).Rows)
						{
							try
							{
								if (int.Parse(row2["FFLNumber"].ToString()) == id)
								{
									break;
								}
							}
							catch
							{
							}
							num++;
						}
						if (num < ((DataTable)firearmsComboBox.DataSource).Rows.Count)
						{
							selectedRow = num;
						}
					}
					// This also runs when id is 0 or less, so the earlier selectedRow is restored
					// after the refill.
					firearmsComboBox.SelectedIndex = selectedRow;
				}
			}
		}
		catch
		{
		}
		progressPanel.Visible = false;
		busyIndicator.Visible = false;
		busyIndicator.IsRunning = false;
		detailsGroupPanel.Visible = true;
	}
}
