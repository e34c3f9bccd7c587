/*
 * Fills the acquisition form from the selected vendor row, runs the license validator against its
 * last recorded date, and saves quantity and auto-renew settings under the current part number.
 * PopulateValidator reads every field by comboFirearms.SelectedIndex, hands address fields to
 * BindAddressFields, and can call ApplyValidatorState, which also runs on vendor change to unlock
 * the panels and hide the spinner. Other handlers clear tables and fields, reload and save
 * assemblies, and show open report windows.
 */
using DataAccess;
using TelvoLio.Inquire;
using TelvoLio.Properties;
using TelvoLio.VendorReport;
using System;
using System.Windows.Forms;

namespace TelvoLio.AssemblyAcquire
{
	public partial class AcquireUC : UserControl
	{
		/// <summary>
		/// Needs a selection: rows are read by the combo's selected index, so the table's row order
		/// must match the combo's item order.
		/// </summary>
		private void PopulateValidator(ComboBoxFirearms myVendor)
		{
			textBoxFFLValidator.Text = myVendor.ComboDataDT.Rows[comboFirearms.SelectedIndex]["VendorID"].ToString();
			textBoxFFLValidator.tradename = comboFirearms.Text;
			fflNumberBox.Text = myVendor.ComboDataDT.Rows[comboFirearms.SelectedIndex]["ContactReference"].ToString();
			BindAddressFields(myVendor);
			dateBox.Text = myVendor.ComboDataDT.Rows[comboFirearms.SelectedIndex]["LastC2_1Date"].ToString();
			dateDisposed.Text = myVendor.ComboDataDT.Rows[comboFirearms.SelectedIndex]["LastC6_15Date"].ToString();
			// Both blocks run for any date that was set, because every value other than MinValue
			// is also greater than it. An unset date leaves the validator and the panels
			// untouched.
			if (dateBox.Value != DateTime.MinValue)
			{
				textBoxFFLValidator.ExpirationV1 = dateBox.Value;
				textBoxFFLValidator.compliance_ExpirationV1 = textBoxFFLValidator.ExpirationV1;
				ApplyValidatorState();
				textBoxFFLValidator.StateExpiryWarning();
				// The serial number check is shown only when FindExpiration returns a nonzero
				// value.
				serialNumberValidator.Visible = (textBoxFFLValidator.FindExpiration() != 0);
			}
			if (dateBox.Value > DateTime.MinValue)
			{
				textBoxFFLValidator.ExpirationV1 = dateBox.Value;
				textBoxFFLValidator.compliance_ExpirationV1 = textBoxFFLValidator.ExpirationV1;
				textBoxFFLValidator.isFFLValid(textBoxFFLValidator.Text);
				// The warning is raised again only when Has03License and FFLShort are both set
				// after isFFLValid runs.
				if (textBoxFFLValidator.Has03License && textBoxFFLValidator.FFLShort)
				{
					textBoxFFLValidator.StateExpiryWarning();
				}
				serialNumberValidator.Visible = (textBoxFFLValidator.FindExpiration() != 0);
			}
		}

		/// <summary>
		/// Reads from the same selected row as PopulateValidator, so it must be called while that
		/// selection holds.
		/// </summary>
		private void BindAddressFields(ComboBoxFirearms vendor)
		{
			nameTextBox.Text = vendor.ComboDataDT.Rows[comboFirearms.SelectedIndex]["ContactName"].ToString();
			addressTextBox.Text = vendor.ComboDataDT.Rows[comboFirearms.SelectedIndex]["ContactEmail"].ToString();
			zipTextBox.Text = vendor.ComboDataDT.Rows[comboFirearms.SelectedIndex]["ContactPhone"].ToString();
			cityComboBox.Text = vendor.ComboDataDT.Rows[comboFirearms.SelectedIndex]["Address"].ToString();
			stateComboBox.Text = vendor.ComboDataDT.Rows[comboFirearms.SelectedIndex]["City"].ToString();
		}

		private void OnVendorChanged(object sender, EventArgs e)
		{
			ApplyValidatorState();
		}

		private void ApplyValidatorState()
		{
			// With no vendor text, the validator gets a fixed vendor ID before the form is
			// unlocked.
			if (comboFirearms.Text == string.Empty)
			{
				textBoxFFLValidator.VendorID = 15753;
			}
			isLoaded = true;
			firearmsPanel.Enabled = true;
			contentPanel.Refresh();
			contentPanel.Enabled = true;
			loadingSpinner.Enabled = false;
			loadingSpinner.Visible = false;
		}

		/// <summary>
		/// Each call adds one more handler, so calling it twice makes OnFirearmSelectionChanged run
		/// twice per change.
		/// </summary>
		private void HookFflSelection(object sender, EventArgs e)
		{
			comboFirearms.SelectedIndexChanged += new EventHandler(OnFirearmSelectionChanged);
		}

		/// <summary>
		/// The quantity is stored as text under the current part number, keyed by a setting name
		/// from the resource strings.
		/// </summary>
		private void SaveQuantity(object sender, EventArgs e)
		{
			SqlDataAccess gateway = acquisitionLog;
			int partnumberID = Settings.Default.PartnumberID;
			string errorProviderSetting = ResourceStrings.GetErrorProviderSetting(150611);
			decimal quantity = quantityInput.Value;
			gateway.UpsertRecord(partnumberID, errorProviderSetting, quantity.ToString());
		}

		private void SaveAutoRenew(object sender, EventArgs e)
		{
			SqlDataAccess gateway = acquisitionLog;
			int partnumberID = Settings.Default.PartnumberID;
			string errorProviderSetting = ResourceStrings.GetErrorProviderSetting(150580);
			bool autoRenew = autoRenewSwitch.Value;
			gateway.UpsertRecord(partnumberID, errorProviderSetting, autoRenew.ToString());
		}

		private void LoadVendorTable()
		{
			hasVendorData = false;
			acquireTable.Rows.Clear();
			// AcceptChanges leaves the emptied table with no pending changes.
			acquireTable.AcceptChanges();
		}

		private void LoadInventoryTable()
		{
			inventoryTable.Rows.Clear();
			inventoryTable.AcceptChanges();
		}

		private void ClearFields(bool resetSelections = true)
		{
			serialNumberValidator.Text = string.Empty;
			firstFirearmBox.Text = string.Empty;
			modelCombo.Text = string.Empty;
			fifthFirearmCombo.Text = string.Empty;
			eighthFirearmBox.Text = string.Empty;
			finishCombo.Text = string.Empty;
			barrelCombo.Text = string.Empty;
			calibreCombo.Text = string.Empty;
			fifthFirearmBox.Text = string.Empty;
			// DoEvents lets pending UI messages run so the cleared text shows before any reset.
			Application.DoEvents();
			if (resetSelections)
			{
				firstFirearmBox.ResetText();
				modelCombo.ResetText();
				fifthFirearmCombo.ResetText();
				eighthFirearmBox.ResetText();
				finishCombo.ResetText();
				barrelCombo.ResetText();
				calibreCombo.ResetText();
				fifthFirearmBox.ResetText();
				// A reset also moves the first box back to its first entry.
				firstFirearmBox.SelectedIndex = 0;
			}
		}

		private void RefreshResults(object sender, EventArgs e)
		{
			manufacturerBox.Text = comboCountry.Text;
			LoadRecordIntoForm();
			// Saves only when the grid has rows, so an empty result leaves the stored assemblies
			// alone.
			if (assembliesGrid.RowCount > 0)
			{
				acquisitionLog.SaveRecords(GetAssemblyTable(this), assemblyId);
			}
		}

		private static void ShowReportWindows()
		{
			foreach (Form form in Application.OpenForms)
			{
				// Exact type match, so subclasses of Inquiry are not shown. All Inquiry windows
				// are shown before any ReferenceReport.
				if (form.GetType() == typeof(Inquiry))
				{
					(form as Inquiry).Visible = true;
				}
			}
			foreach (Form form in Application.OpenForms)
			{
				if (form.GetType() == typeof(ReferenceReport))
				{
					(form as ReferenceReport).Visible = true;
				}
			}
		}

		private void OnReportMouseDown(object sender, MouseEventArgs e)
		{
			InitializeAcquireData();
		}
	}
}
