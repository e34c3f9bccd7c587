/*
 * Handles an entry form: it clears and reconfigures inputs, reacts to a lookup combo, the country
 * combo, the items table and the grid, and saves rows. ClearEntryFields blanks the text fields and
 * then calls ConfigureControls, which ends in RefreshLookupState, so every clear finishes with the
 * lookup combo reset and focused. Flags, indexes and comparison values come from
 * ConfigValues.GetValue, where a nonzero result counts as true. A lookup selection can open a
 * VendorDialog, search the combo's DataTable for the number it returns, and copy the selected
 * value into countryCombo. That text then decides whether the four category, manufacturer and
 * source combos are enabled.
 */
using DataAccess;
using TelvoLio.Controls;
using TelvoLio.Vendors;
using System;
using System.Data;
using System.Windows.Forms;
using ComboBoxMan = TelvoLio.ManControls.ComboBoxMan;

namespace TelvoLio.ManAcquire
{
	public partial class ManufactureAcquire : DevComponents.DotNetBar.OfficeForm
	{
		/// <summary>
		/// DisableLookup runs first and ConfigureControls last, so the lookup settings applied by
		/// RefreshLookupState are the ones left in force.
		/// </summary>
		private void ClearEntryFields()
		{
			this.DisableLookup();
			this.referenceTextBox.Text = string.Empty;
			this.cityTextBox.Text = string.Empty;
			this.nameTextBox.Text = string.Empty;
			this.addressTextBox.Text = string.Empty;
			this.emailTextBox.Text = string.Empty;
			this.descriptionTextBox.Text = string.Empty;
			this.amountTextBox.Text = string.Empty;
			// The feature checkbox is set to a configured default rather than simply unchecked.
			this.featureCheckBox.Checked = ConfigValues.GetValue(34500) != 0;
			this.noteLabel.Text = string.Empty;
			this.ConfigureControls();
		}

		private void ConfigureControls()
		{
			this.acquireDateInput.Value = DateTime.Now;
			this.countryCombo.Text = string.Empty;
			SingletonHolder0393.Invoke(this.categoryComboBox, string.Empty);
			SingletonHolder0393.Invoke(this.manufacturerComboBox, string.Empty);
			SingletonHolder0393.Invoke(this.sourceCombo, string.Empty);
			SingletonHolder0393.Invoke(this.categoryCombo, string.Empty);
			// isNewMode picks which pair of config flags sets the visibility of statusLabel and
			// featureCheckBox.
			if (this.isNewMode)
			{
				this.statusLabel.Visible = ConfigValues.GetValue(34504) != 0;
				this.featureCheckBox.Visible = ConfigValues.GetValue(34508) != 0;
			}
			else
			{
				this.statusLabel.Visible = ConfigValues.GetValue(34512) != 0;
				this.featureCheckBox.Visible = ConfigValues.GetValue(34516) != 0;
			}
			this.printButton.Enabled = ConfigValues.GetValue(34520) != 0;
			InstanceHolder083.Invoke(this.itemsTable);
			SharedHolder78.Invoke(this.acquireGrid);
			this.acquireGrid.Visible = ConfigValues.GetValue(34524) != 0;
			this.reflectionLabel.Visible = ConfigValues.GetValue(34528) != 0;
			this.bottomPanel.Visible = ConfigValues.GetValue(34532) != 0;
			this.gridPanel.Visible = ConfigValues.GetValue(34536) != 0;
			this.RefreshLookupState();
			// defaultCount is recomputed on every reconfigure from SharedHolder10 with two
			// configured values.
			this.defaultCount = SharedHolder10.Invoke(InstanceHolder079.InvokeStatic(), ConfigValues.GetValue(34540), ConfigValues.GetValue(34544));
		}

		/// <summary>
		/// Called at form load and at the end of ConfigureControls; it selects the configured
		/// index, blanks the text and focuses the combo.
		/// </summary>
		private void RefreshLookupState()
		{
			SingletonHolder65.Invoke(this.comboBox, ConfigValues.GetValue(34548) != 0);
			this.comboBox.SelectedIndex = ConfigValues.GetValue(34552);
			this.comboBox.Text = string.Empty;
			this.comboBox.Focus();
		}

		private void DisableLookup()
		{
			SingletonHolder65.Invoke(this.comboBox, ConfigValues.GetValue(34556) != 0);
		}

		private void HandleFormLoad(object sender, EventArgs e)
		{
			this.RefreshLookupState();
			// isEditMode is set once at load; while it is true, HandleSaveClick returns without
			// saving.
			this.isEditMode = ConfigValues.GetValue(34560) != 0;
		}

		private void HandleLookupSelectionChanged(object sender, EventArgs e)
		{
			ComboBoxBase senderCombo = sender as ComboBoxBase;
			SingletonHolder65.Invoke(this.comboBox, ConfigValues.GetValue(34564) != 0);
			// The dialog path runs only when Singleton066's result equals the configured value and
			// the combo text matches a resource string.
			if (Singleton066.Invoke(this.comboBox) == ConfigValues.GetValue(34568))
			{
				if (string.Equals(this.comboBox.Text, ResourceStrings.GetString(96763)))
				{
					string fflNumber = ResourceStrings.GetString(96774);
					VendorDialog dialog = new VendorDialog(ConfigValues.GetValue(34572) != 0, ConfigValues.GetValue(34576) != 0, ConfigValues.GetValue(34580) != 0);
					try
					{
						// The number is read after ShowDialog returns but inside try, because the
						// dialog is disposed in finally.
						dialog.ShowDialog();
						fflNumber = dialog.textBoxFFLNumber.Text;
					}
					finally
					{
						if (dialog != null)
						{
							((IDisposable)dialog).Dispose();
						}
					}
					if (!string.IsNullOrEmpty(fflNumber))
					{
						Singleton011.Invoke(this.comboBox);
						int index = ConfigValues.GetValue(34584);
						bool found = false;
						// Linear search: index starts at a configured value and grows by a
						// configured step per row, stopping at the first row whose column equals
						// fflNumber. With start s and step k, a match in the third row leaves
						// index at s + 3k. With no match, or an empty number, the configured
						// fallback index is selected.
						foreach (DataRow row in ((DataTable)this.comboBox.DataSource).Rows)
						{
							index += ConfigValues.GetValue(34588);
							if (string.Equals(row[ResourceStrings.GetString(15753)].ToString(), fflNumber))
							{
								found = true;
								break;
							}
						}
						this.comboBox.SelectedIndex = found ? index : ConfigValues.GetValue(34592);
					}
					else
					{
						this.comboBox.SelectedIndex = ConfigValues.GetValue(34592);
					}
				}
			}
			// The value is selected after copying so that typing replaces it.
			if (this.comboBox.SelectedValue != null)
			{
				this.countryCombo.Text = this.comboBox.SelectedValue.ToString();
				this.countryCombo.SelectAll();
			}
			SingletonHolder65.Invoke(this.comboBox, ConfigValues.GetValue(34596) != 0);
			// When the items table holds more rows than the configured threshold, a lookup change
			// clears the form and drops those rows.
			if (this.itemsTable.Rows.Count > ConfigValues.GetValue(34600))
			{
				this.ClearEntryFields();
				this.itemsTable.Rows.Clear();
			}
			if (!string.IsNullOrEmpty(senderCombo.Text))
			{
				this.countryCombo.Focus();
			}
		}

		private void HandleGridColumnChanged(object sender, DevComponents.DotNetBar.Controls.DataColumnEventArgs e)
		{
			DevComponents.AdvTree.ColumnHeader columnHeader = e.ColumnHeader;
			// The header text decides which of two configured values is passed to Singleton046.
			if (string.Equals(SharedHolder82.Invoke(columnHeader), ResourceStrings.GetString(4108)))
			{
				Singleton046.Invoke(SingletonHolder026.Invoke(columnHeader), ConfigValues.GetValue(34604));
				return;
			}
			Singleton046.Invoke(SingletonHolder026.Invoke(columnHeader), ConfigValues.GetValue(34608));
		}

		private void HandleItemsChanged(object sender, EventArgs e)
		{
			// The && short-circuits, so ValidateAndNotify runs only when the table exceeds the
			// configured row count.
			if (this.itemsTable.Rows.Count > ConfigValues.GetValue(34612) && this.ValidateAndNotify())
			{
				this.AcquireManufactureRows();
			}
		}

		private void HandleVendorSelectionChanged(object sender, EventArgs e)
		{
			// An empty countryCombo enables the four combos; any text disables them and moves
			// focus to referenceTextBox.
			this.SetManControlsEnabled(string.IsNullOrEmpty(this.countryCombo.Text));
		}

		private void SetManControlsEnabled(bool check)
		{
			this.categoryComboBox.Enabled = check;
			this.manufacturerComboBox.Enabled = check;
			this.sourceCombo.Enabled = check;
			this.categoryCombo.Enabled = check;
			if (!check)
			{
				this.referenceTextBox.Focus();
			}
		}

		private void HandleSaveClick(object sender, EventArgs e)
		{
			if (this.isEditMode)
			{
				return;
			}
			try
			{
				// Any exception is shown in a message box, and focus moves to printButton only
				// when acquiring succeeds.
				this.AcquireManufactureRows();
				this.printButton.Focus();
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
		}

		private void HandleTypeChanged(object sender, EventArgs e)
		{
			// Only when Singleton116's result for the current text is below the configured value
			// are the four combos' enabled states set from their own flags.
			if (Singleton116.Invoke(this.countryCombo, this.countryCombo.Text) < ConfigValues.GetValue(34616))
			{
				this.categoryComboBox.Enabled = ConfigValues.GetValue(34620) != 0;
				this.manufacturerComboBox.Enabled = ConfigValues.GetValue(34624) != 0;
				this.sourceCombo.Enabled = ConfigValues.GetValue(34628) != 0;
				this.categoryCombo.Enabled = ConfigValues.GetValue(34632) != 0;
			}
		}

		private void HandleComboKeyDown(object sender, KeyEventArgs e)
		{
			ComboBoxMan comboBoxMan = sender as ComboBoxMan;
			// The text is captured first so it can be written back when the configured key
			// arrives, leaving the combo's text unchanged. Any exception here is ignored.
			string text = comboBoxMan.Text;
			try
			{
				if ((int)e.KeyCode == ConfigValues.GetValue(34636))
				{
					e.Handled = ConfigValues.GetValue(34640) != 0;
					e.SuppressKeyPress = ConfigValues.GetValue(34644) != 0;
					comboBoxMan.Text = text;
				}
			}
			catch
			{
			}
		}

		private void HandleGridCellDelete(object sender, DataGridViewCellMouseEventArgs e)
		{
			// Nothing happens when the clicked row index equals the configured value.
			if (e.RowIndex != ConfigValues.GetValue(34648))
			{
				string message = string.Concat(ResourceStrings.GetString(96815), Environment.NewLine, this.itemsTable.Rows[e.RowIndex][ResourceStrings.GetString(39063)]);
				// The row is deleted only when the dialog result equals the configured value.
				// noteLabel then shows the new count after one of two resource prefixes, chosen by
				// whether the count equals a configured value.
				if ((int)MessageBox.Show(message, ResourceStrings.GetString(49643), (MessageBoxButtons)ConfigValues.GetValue(34652), (MessageBoxIcon)ConfigValues.GetValue(34656), (MessageBoxDefaultButton)ConfigValues.GetValue(34660)) == ConfigValues.GetValue(34664))
				{
					this.itemsTable.Rows[e.RowIndex].Delete();
					SingletonHolder1083.Invoke(this.itemsTable);
					SharedHolder78.Invoke(this.acquireGrid);
					this.noteLabel.Text = (this.itemsTable.Rows.Count == ConfigValues.GetValue(34668)) ? string.Concat(ResourceStrings.GetString(96286), this.itemsTable.Rows.Count) : string.Concat(ResourceStrings.GetString(96215), this.itemsTable.Rows.Count);
				}
			}
		}
	}
}
