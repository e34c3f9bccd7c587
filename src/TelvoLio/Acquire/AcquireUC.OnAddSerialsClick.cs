/*
 * Handles three events of the acquisition control. The add-firearm click stamps the acquire date.
 * In one caption state of the save button it fills the status box and reshapes the firearm combo
 * text by inserting a separator; in the other it sets a status message from the confirm checkbox.
 * The add-serials click opens a modal AddSequential dialog next to the serial field and, when it
 * returns rows, adopts them as importersTable and primes the form for entry. The firearm-type
 * change handler either completes a pending save or syncs two combos from the serial text box.
 */
using TelvoLio;
using TelvoLio.Controls;
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Singletons;

namespace TelvoLio.Acquire
{
    public partial class AcquireUC : UserControl
    {
		private void OnAddFirearmClick(object sender, EventArgs e)
		{
			this.dateAcquire.Value = DateTime.Now;
			// The mode is chosen by comparing the button's current caption to a looked-up string,
			// so code that changes that caption also changes which path runs here.
			if (this.saveButton.Text == ColumnNames.Get(34240))
			{
				if (this.autoFillSwitch.Value)
				{
					this.statusTextBox.Text = ColumnNames.Get(25768);
				}
				else
				{
					// The empty catch leaves the status unchanged if the DataSource is not a
					// DataTable or SelectedIndex is -1 and the row lookup throws.
					try
					{
						DataRow row = ((DataTable)this.firearmCombo.DataSource).Rows[this.firearmCombo.SelectedIndex];
						this.statusTextBox.Text = row[ColumnNames.Get(2960)].ToString();
					}
					catch
					{
					}
					try
					{
						// Returning here skips both the caret placement and the copy into
						// descriptionBox2 below.
						if (this.firearmCombo.Text.Contains(ColumnNames.Get(35020)))
						{
							return;
						}
						string separator = ColumnNames.Get(8183);
						// The boolean from OwnerWindowProvider picks one of two sets of
						// length-based reformatting rules.
						if (OwnerWindowProvider.Get())
						{
							// Each rule fires only when the text has one exact length and the span
							// at a given offset is not already the separator. It then rebuilds the
							// text as a leading substring, the separator and a trailing substring.
							// The rules run in order on the updated text, so a later rule sees any
							// text an earlier one lengthened.
							if (this.firearmCombo.Text.Length == EmbeddedBlob.ReadInt32(20424)
								&& this.firearmCombo.Text.Substring(EmbeddedBlob.ReadInt32(20428), EmbeddedBlob.ReadInt32(20432)) != separator)
							{
								this.firearmCombo.Text = this.firearmCombo.Text.Substring(EmbeddedBlob.ReadInt32(20436), EmbeddedBlob.ReadInt32(20440)) + separator + this.firearmCombo.Text.Substring(EmbeddedBlob.ReadInt32(20444), EmbeddedBlob.ReadInt32(20448));
							}
							if (this.firearmCombo.Text.Length == EmbeddedBlob.ReadInt32(20452)
								&& this.firearmCombo.Text.Substring(EmbeddedBlob.ReadInt32(20456), EmbeddedBlob.ReadInt32(20460)) != separator)
							{
								this.firearmCombo.Text = this.firearmCombo.Text.Substring(EmbeddedBlob.ReadInt32(20464), EmbeddedBlob.ReadInt32(20468)) + separator + this.firearmCombo.Text.Substring(EmbeddedBlob.ReadInt32(20472), EmbeddedBlob.ReadInt32(20476));
							}
							if (this.firearmCombo.Text.Length == EmbeddedBlob.ReadInt32(20480)
								&& this.firearmCombo.Text.Substring(EmbeddedBlob.ReadInt32(20484), EmbeddedBlob.ReadInt32(20488)) != separator)
							{
								this.firearmCombo.Text = this.firearmCombo.Text.Substring(EmbeddedBlob.ReadInt32(20492), EmbeddedBlob.ReadInt32(20496)) + separator + this.firearmCombo.Text.Substring(EmbeddedBlob.ReadInt32(20500), EmbeddedBlob.ReadInt32(20504));
							}
							if (this.firearmCombo.Text.Length == EmbeddedBlob.ReadInt32(20508)
								&& this.firearmCombo.Text.Substring(EmbeddedBlob.ReadInt32(20512), EmbeddedBlob.ReadInt32(20516)) != separator)
							{
								this.firearmCombo.Text = this.firearmCombo.Text.Substring(EmbeddedBlob.ReadInt32(20520), EmbeddedBlob.ReadInt32(20524)) + separator + this.firearmCombo.Text.Substring(EmbeddedBlob.ReadInt32(20528), EmbeddedBlob.ReadInt32(20532));
							}
							if (this.firearmCombo.Text.Length == EmbeddedBlob.ReadInt32(20536)
								&& this.firearmCombo.Text.Substring(EmbeddedBlob.ReadInt32(20540), EmbeddedBlob.ReadInt32(20544)) != separator)
							{
								this.firearmCombo.Text = this.firearmCombo.Text.Substring(EmbeddedBlob.ReadInt32(20548), EmbeddedBlob.ReadInt32(20552)) + separator + this.firearmCombo.Text.Substring(EmbeddedBlob.ReadInt32(20556), EmbeddedBlob.ReadInt32(20560));
							}
						}
						else
						{
							if (this.firearmCombo.Text.Length == EmbeddedBlob.ReadInt32(20564)
								&& this.firearmCombo.Text.Substring(EmbeddedBlob.ReadInt32(20568), EmbeddedBlob.ReadInt32(20572)) != separator)
							{
								this.firearmCombo.Text = this.firearmCombo.Text.Substring(EmbeddedBlob.ReadInt32(20576), EmbeddedBlob.ReadInt32(20580)) + separator + this.firearmCombo.Text.Substring(EmbeddedBlob.ReadInt32(20584), EmbeddedBlob.ReadInt32(20588));
							}
							if (this.firearmCombo.Text.Length == EmbeddedBlob.ReadInt32(20592))
							{
								// Unlike the rules above, this one appends a fixed looked-up
								// suffix to a substring instead of inserting the separator.
								this.firearmCombo.Text = this.firearmCombo.Text.Substring(EmbeddedBlob.ReadInt32(20596), EmbeddedBlob.ReadInt32(20600)) + ColumnNames.Get(35954);
							}
						}
					}
					catch
					{
					}
				}
				// Moves the caret to the end of the possibly rewritten text.
				this.firearmCombo.Select(this.firearmCombo.Text.Length, EmbeddedBlob.ReadInt32(20604));
				this.descriptionBox2.Text = this.actionComboBox2.Text;
				return;
			}
			if (this.checkConfirm.Checked)
			{
				this.statusTextBox.Text = ColumnNames.Get(19290);
			}
			else
			{
				this.statusTextBox.Text = ColumnNames.Get(27073);
			}
			this.descriptionBox2.Text = this.actionComboBox2.Text;
		}

		private void OnAddSerialsClick(object sender, EventArgs e)
		{
			this.dialogLocation = this.serialNumberValidator.PointToScreen(Point.Empty);
			this.BuildSerialNumber();
			// The dialog gets the current importersTable. The finally block disposes it even if
			// ShowDialog throws.
			AddSequential addSequential = new AddSequential(this.importersTable);
			try
			{
				addSequential.FormPoint = this.dialogLocation;
				addSequential.FormHeight = this.firearmsGrid.Size.Height;
				addSequential.ShowDialog();
				// Cancelling and coming back without enough rows end the same way: the serial
				// field is refocused and the selection state is reset.
				if (addSequential.Cancelled)
				{
					this.serialNumberValidator.Focus();
					this.ResetSelectionState();
					return;
				}
				// Only when the row count exceeds the stored threshold does the dialog's table
				// replace importersTable. The flags below are true when their stored integers are
				// nonzero.
				if (addSequential.SerialNumberDT.Rows.Count > EmbeddedBlob.ReadInt32(20608))
				{
					this.importersTable = addSequential.SerialNumberDT;
					this.isEditing = EmbeddedBlob.ReadInt32(20612) != 0;
					this.ResetFormFields(EmbeddedBlob.ReadInt32(20616) != 0);
					// Shows one column of a row of the new table, chosen by a stored index, in the
					// serial field before focus moves to the caliber box.
					this.serialNumberValidator.Text = this.importersTable.Rows[EmbeddedBlob.ReadInt32(20620)][ColumnNames.Get(9409)].ToString();
					this.buttonAddFirearm.Enabled = EmbeddedBlob.ReadInt32(20624) != 0;
					this.caliberComboBox.Focus();
					return;
				}
				this.serialNumberValidator.Focus();
				this.ResetSelectionState();
			}
			finally
			{
				if (addSequential != null)
				{
					addSequential.Dispose();
				}
			}
		}

		private void OnFirearmTypeChanged2(object sender, EventArgs e)
		{
			// A pending commit takes priority: the save runs and no combo syncing happens.
			if (this.isCommitPending)
			{
				this.SaveAcquisition();
				return;
			}
			// When the serial text has the stored length, that text becomes the SelectedValue of
			// both combos. Firearm details are filled only while detailsPanel4 is visible and the
			// combo index is above a stored threshold.
			if (this.firearmSerialTextBox.Text.Length == EmbeddedBlob.ReadInt32(20628))
			{
				this.cboAction.SelectedValue = this.firearmSerialTextBox.Text;
				this.cboAction.Refresh();
				this.cboLicenseType.SelectedValue = this.firearmSerialTextBox.Text;
				this.cboLicenseType.Refresh();
				this.RefreshAcquireState();
				if (this.detailsPanel4.Visible && this.firearmCombo.SelectedIndex > EmbeddedBlob.ReadInt32(20632))
				{
					this.FillFirearmDetails(this.firearmCombo);
				}
			}
		}
    }
}
