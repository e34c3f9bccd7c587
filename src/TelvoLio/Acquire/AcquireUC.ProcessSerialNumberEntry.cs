/*
 * Handles input events on the acquire control: key presses in the subtype box, serial-number
 * entry, reset clicks, activation and leaving the serial field. ProcessSerialNumberEntry appends a
 * new serial to importersTable unless a row already matches, and may copy values from the
 * validator's serial data rows into combo boxes. HandleFormActivated runs ValidateRequiredFields
 * only while isFirearmSelected is false, then always calls SaveAcquisition. The validation sets
 * that flag and overwrites it at the first empty required field, and HandleSerialNumberLeave later
 * reads it.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;
using Singletons;

namespace TelvoLio.Acquire
{
    /// <summary>
    /// UserControl for the Acquire Form.
    /// </summary>
    public partial class AcquireUC : UserControl
    {
		private void HandleEnterKeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				// Key codes other than the two values read here end the handler without touching
				// the event.
				if ((int)e.KeyCode != EmbeddedBlob.ReadInt32(20636) && (int)e.KeyCode != EmbeddedBlob.ReadInt32(20640))
				{
					return;
				}
				// Both flags are set before the subtype check, so they apply whichever branch
				// follows.
				e.SuppressKeyPress = EmbeddedBlob.ReadInt32(20644) != 0;
				e.Handled = EmbeddedBlob.ReadInt32(20648) != 0;
				// FindStringExact returns the index of an item whose text matches exactly, or -1;
				// comparing that index to a stored value picks between focusing errorTextBox and
				// showing an alert.
				if (cboSubtype.FindStringExact(cboSubtype.Text) != EmbeddedBlob.ReadInt32(20652))
				{
					errorTextBox.Focus();
				}
				else
				{
					// alertSequence is advanced before each alert and passed to
					// AlertFactory.Create, so successive alerts get distinct values as long as the
					// increment is nonzero.
					alertSequence += EmbeddedBlob.ReadInt32(20656);
					string prefix = ColumnNames.Get(34332);
					string subtype = cboSubtype.Text;
					string suffix = ColumnNames.Get(35977);
					object context = ControlContext.Resolve(this);
					// A null context gives null, which string concatenation treats as empty, so
					// the message is still built.
					string contextText = context == null ? null : context.ToString();
					AlertFactory.Create(prefix + subtype + suffix + contextText, alertSequence, EmbeddedBlob.ReadInt32(20660), EmbeddedBlob.ReadInt32(20664), (eDesktopAlertColor)EmbeddedBlob.ReadInt32(20668), (eAlertPosition)EmbeddedBlob.ReadInt32(20672)).Show();
					cboSubtype.Focus();
				}
			}
			catch
			{
			}
		}

		private void ProcessSerialNumberEntry(object sender, EventArgs e)
		{
			// A row for which IsRowMatchingValidator holds stops the handler, so a matching serial
			// is neither added nor followed by the reset check below.
			if (importersTable.AsEnumerable().Any(IsRowMatchingValidator))
			{
				return;
			}
			if (!isEditing)
			{
				if (!string.IsNullOrEmpty(serialNumberValidator.Text) && !serialNumberValidator.ReadOnly)
				{
					// Inserting at Count places the new row last, so the old count is its index
					// when the serial column is set.
					int count = importersTable.Rows.Count;
					importersTable.Rows.InsertAt(importersTable.NewRow(), count);
					importersTable.Rows[count][ColumnNames.Get(9409)] = serialNumberValidator.Text;
					// AcceptChanges commits the insert, so the row's state is unchanged rather
					// than added.
					importersTable.AcceptChanges();
					if (actionComboBox2.Text == ColumnNames.Get(17448))
					{
						DataRowCollection serialRows = serialNumberValidator.serialNumberDataDT.Rows;
						// Values are copied only when the serial data has more rows than the
						// stored threshold.
						if (serialRows.Count > EmbeddedBlob.ReadInt32(20676))
						{
							// Each combo's Enabled is set once before its Text is written and
							// again afterwards, so the state during assignment can differ from the
							// final state.
							caliberComboBox.Enabled = EmbeddedBlob.ReadInt32(20680) != 0;
							comboFirearm2.Enabled = EmbeddedBlob.ReadInt32(20684) != 0;
							actionCombo.Enabled = EmbeddedBlob.ReadInt32(20688) != 0;
							caliberCombo.Enabled = EmbeddedBlob.ReadInt32(20692) != 0;
							barrelCombo.Enabled = EmbeddedBlob.ReadInt32(20696) != 0;
							actionCombo2.Enabled = EmbeddedBlob.ReadInt32(20700) != 0;
							actionComboBox.Enabled = EmbeddedBlob.ReadInt32(20704) != 0;
							categoryComboBox.Enabled = EmbeddedBlob.ReadInt32(20708) != 0;
							caliberComboBox.Text = serialRows[EmbeddedBlob.ReadInt32(20712)][ColumnNames.Get(19837)].ToString();
							comboFirearm2.Text = serialRows[EmbeddedBlob.ReadInt32(20716)][ColumnNames.Get(9465)].ToString();
							actionCombo.Text = serialRows[EmbeddedBlob.ReadInt32(20720)][ColumnNames.Get(9541)].ToString();
							caliberCombo.Text = serialRows[EmbeddedBlob.ReadInt32(20724)][ColumnNames.Get(9507)].ToString();
							barrelCombo.Text = serialRows[EmbeddedBlob.ReadInt32(20728)][ColumnNames.Get(9355)].ToString();
							actionCombo2.Text = serialRows[EmbeddedBlob.ReadInt32(20732)][ColumnNames.Get(9579)].ToString();
							actionComboBox.Text = serialRows[EmbeddedBlob.ReadInt32(20736)][ColumnNames.Get(17809)].ToString();
							categoryComboBox.Text = serialRows[EmbeddedBlob.ReadInt32(20740)][ColumnNames.Get(33928)].ToString();
							caliberComboBox.Enabled = EmbeddedBlob.ReadInt32(20744) != 0;
							comboFirearm2.Enabled = EmbeddedBlob.ReadInt32(20748) != 0;
							actionCombo.Enabled = EmbeddedBlob.ReadInt32(20752) != 0;
							caliberCombo.Enabled = EmbeddedBlob.ReadInt32(20756) != 0;
							barrelCombo.Enabled = EmbeddedBlob.ReadInt32(20760) != 0;
							actionCombo2.Enabled = EmbeddedBlob.ReadInt32(20764) != 0;
							actionComboBox.Enabled = EmbeddedBlob.ReadInt32(20768) != 0;
							categoryComboBox.Enabled = EmbeddedBlob.ReadInt32(20772) != 0;
						}
					}
				}
			}
			// Runs even while editing or after a row was added; an empty serial text clears the
			// selection state.
			if (string.IsNullOrEmpty(serialNumberValidator.Text))
			{
				ResetSelectionState();
			}
		}

		private void HandleResetClick(object sender, EventArgs e)
		{
			ResetSelectionState();
		}

		private void HandleFormActivated(object sender, EventArgs e)
		{
			if (!isFirearmSelected)
			{
				ValidateRequiredFields();
			}
			SaveAcquisition();
		}

		private void ValidateRequiredFields()
		{
			// Validation runs only when saveButton shows the stored caption; otherwise
			// isFirearmSelected keeps its prior value.
			if (saveButton.Text != ColumnNames.Get(33888))
			{
				return;
			}
			// The flag is set first, and each failed check below overwrites it, so only the first
			// empty field is reported.
			isFirearmSelected = EmbeddedBlob.ReadInt32(20776) != 0;
			// With checkConfirm checked, only licenseTextBox and errorTextBox are required;
			// otherwise state, address, owner and, with hasExtraField, notes and dateReceived are
			// checked before errorTextBox.
			if (!checkConfirm.Checked)
			{
				if (string.IsNullOrEmpty(cboState.Text))
				{
					ShowAlert(cboState, "");
					isFirearmSelected = EmbeddedBlob.ReadInt32(20780) != 0;
					return;
				}
				if (string.IsNullOrEmpty(addressTextBox.Text))
				{
					ShowAlert(addressTextBox, ColumnNames.Get(36012));
					isFirearmSelected = EmbeddedBlob.ReadInt32(20784) != 0;
					return;
				}
				if (string.IsNullOrEmpty(ownerTextBox.Text))
				{
					ShowAlert(ownerTextBox, "");
					isFirearmSelected = EmbeddedBlob.ReadInt32(20788) != 0;
					return;
				}
				if (hasExtraField)
				{
					if (string.IsNullOrEmpty(notesTextBox.Text))
					{
						ShowAlert(notesTextBox, "");
						isFirearmSelected = EmbeddedBlob.ReadInt32(20792) != 0;
						return;
					}
					if (string.IsNullOrEmpty(dateReceived.Text))
					{
						ShowAlert(dateReceived);
						isFirearmSelected = EmbeddedBlob.ReadInt32(20796) != 0;
						return;
					}
				}
			}
			else if (string.IsNullOrEmpty(licenseTextBox.Text))
			{
				ShowAlert(licenseTextBox, "");
				isFirearmSelected = EmbeddedBlob.ReadInt32(20800) != 0;
				return;
			}
			if (string.IsNullOrEmpty(errorTextBox.Text))
			{
				ShowAlert(errorTextBox, "");
				isFirearmSelected = EmbeddedBlob.ReadInt32(20804) != 0;
			}
		}

		private void HandleSerialNumberLeave(object sender, EventArgs e)
		{
			// autoFillEnabled is reset on every leave, before the hasExtraField check.
			autoFillEnabled = EmbeddedBlob.ReadInt32(20808) != 0;
			if (hasExtraField)
			{
				// Focus moves to serialNumberValidator only when the firearm serial text has the
				// stored length and the last validation left isFirearmSelected true.
				if (firearmSerialTextBox.Text.Length == EmbeddedBlob.ReadInt32(20812) && isFirearmSelected)
				{
					serialNumberValidator.Focus();
				}
			}
		}
	}
}
