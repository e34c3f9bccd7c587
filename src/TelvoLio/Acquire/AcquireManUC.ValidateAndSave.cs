/*
 * Handles keyboard entry, serial capture and pre-save checks for the acquisition control. On Enter
 * or Tab, HandleKeyDown checks the action combo text against its items and either moves focus on
 * or shows a desktop alert. ValidateAndSave appends a typed serial to dataTable and, for the
 * "Glock" source, fills the firearm combos from the first lookup row; it reloads inventory when
 * the serial box is empty. HandleActivated and HandleTextChanged share the isFormReady flag, which
 * ValidateFormFields sets before SubmitAcquisition is called.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

using TelvoLio;
using TelvoLio.Controls;

using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using TelvoLio.Utility;

namespace TelvoLio.Acquire
{
    public partial class AcquireManUC : UserControl
    {
        private void HandleKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Key values 13 and 9 are Enter and Tab; any other key passes through untouched.
                if (e.KeyValue == 13 || e.KeyValue == 9)
                {
                    // Suppressing the key stops the default Tab focus move, so the branch below
                    // alone decides where focus goes.
                    e.SuppressKeyPress = true;
                    e.Handled = true;

                    // FindStringExact returns -1 when the typed text matches no item in the list,
                    // ignoring case.
                    if (actionComboBox.FindStringExact(actionComboBox.Text) != -1)
                    {
                        nameTextBox.Focus();
                    }
                    else
                    {
                        // The counter rises once per rejected entry and is passed to each new
                        // AlertNotice.
                        alertSequence += 1;
                        string prefix = "The entry ";
                        string entry = actionComboBox.Text;
                        string suffix = " is not in the list of ";
                        object tag = Tag;
                        string tagText;
                        // A null Tag yields null text, which concatenation treats as empty, so the
                        // message ends with "list of ".
                        if (tag == null)
                        {
                            tagText = null;
                        }
                        else
                        {
                            tagText = tag.ToString();
                        }
                        // For example, entry "Pump" with Tag "actions" gives "The entry Pump is
                        // not in the list of actions".
                        new AlertNotice(prefix + entry + suffix + tagText, alertSequence, 0, 5000, eDesktopAlertColor.Default, eAlertPosition.BottomRight).Show();
                        // Focus returns to the combo so the rejected text can be corrected before
                        // moving on.
                        actionComboBox.Focus();
                    }
                }
            }
            catch { }
        }

        private void ValidateAndSave(object sender, EventArgs e)
        {
            // If any existing row matches IsValidSerialRow, nothing is added and the reload check
            // below is skipped too.
            if (dataTable.AsEnumerable().Any(IsValidSerialRow))
            {
                return;
            }

            if (!hasSerialNumbers)
            {
                if (!string.IsNullOrWhiteSpace(serialNumberValidator.Text))
                {
                    if (!serialNumberValidator.ReadOnly)
                    {
                        // Inserting at index Count appends; with 3 rows the new row lands at index
                        // 3, which the next line then fills.
                        int newrow = dataTable.Rows.Count;
                        dataTable.Rows.InsertAt(dataTable.NewRow(), newrow);
                        dataTable.Rows[newrow]["Serial"] = serialNumberValidator.Text;
                        // AcceptChanges marks the new row as unchanged in the table's row state.
                        dataTable.AcceptChanges();

                        if (comboBoxSource.Text.Equals("Glock"))
                        {
                            // Only the first row of the lookup table is used, even if several came
                            // back.
                            if (serialNumberValidator.serialNumberDataDT.Rows.Count > 0)
                            {
                                // Each combo is disabled while its text is set from the lookup
                                // row, then re-enabled once all eight are filled.
                                makeCombo.Enabled = false;
                                calibreCombo.Enabled = false;
                                categoryCombo.Enabled = false;
                                caliberComboBox.Enabled = false;
                                actionComboBox3.Enabled = false;
                                actionCombo.Enabled = false;
                                caliberCombo.Enabled = false;
                                comboSeventhFirearm.Enabled = false;

                                // Columns map in order Make, Model, Type, Gauge, Action, Finish,
                                // Caliber, Condition onto the eight combos disabled above.
                                makeCombo.Text = serialNumberValidator.serialNumberDataDT.Rows[0]["Make"].ToString();
                                calibreCombo.Text = serialNumberValidator.serialNumberDataDT.Rows[0]["Model"].ToString();
                                categoryCombo.Text = serialNumberValidator.serialNumberDataDT.Rows[0]["Type"].ToString();
                                caliberComboBox.Text = serialNumberValidator.serialNumberDataDT.Rows[0]["Gauge"].ToString();
                                actionComboBox3.Text = serialNumberValidator.serialNumberDataDT.Rows[0]["Action"].ToString();
                                actionCombo.Text = serialNumberValidator.serialNumberDataDT.Rows[0]["Finish"].ToString();
                                caliberCombo.Text = serialNumberValidator.serialNumberDataDT.Rows[0]["Caliber"].ToString();
                                comboSeventhFirearm.Text = serialNumberValidator.serialNumberDataDT.Rows[0]["Condition"].ToString();

                                makeCombo.Enabled = true;
                                calibreCombo.Enabled = true;
                                categoryCombo.Enabled = true;
                                caliberComboBox.Enabled = true;
                                actionComboBox3.Enabled = true;
                                actionCombo.Enabled = true;
                                caliberCombo.Enabled = true;
                                comboSeventhFirearm.Enabled = true;
                            }
                        }
                    }
                }
            }
            // This runs whether or not the branch above added a row, so an empty serial box always
            // triggers a reload.
            if (string.IsNullOrWhiteSpace(serialNumberValidator.Text))
            {
                LoadInventoryTable();
            }
        }

        private void HandleCancelClick(object sender, EventArgs e)
        {
            LoadInventoryTable();
        }

        private void HandleActivated(object sender, EventArgs e)
        {
            // Once isFormReady is true, later activations skip validation and go straight to
            // submitting.
            if (!isFormReady)
            {
                ValidateFormFields();
            }
            SubmitAcquisition();
        }

        private void ValidateFormFields()
        {
            // Checks run only when the save button reads "Save"; otherwise isFormReady is left as
            // it was.
            if (string.Equals(saveButton.Text, "Save"))
            {
                // The flag starts true and each failed check resets it to false and returns, so
                // only the first empty field gets an alert.
                isFormReady = true;
                // With the confirm box unchecked, dealer, address and buyer are required, plus
                // location and date in edit mode; with it checked, only the barcode is checked
                // here.
                if (!checkBoxConfirm.Checked)
                {
                    if (string.IsNullOrWhiteSpace(dealerNameTextBox.Text))
                    {
                        // Every field except the address passes an empty message.
                        ShowTextInputAlert(dealerNameTextBox, "");
                        isFormReady = false;
                        return;
                    }
                    if (string.IsNullOrWhiteSpace(addressTextBox.Text))
                    {
                        ShowTextInputAlert(addressTextBox, "Address is required");
                        isFormReady = false;
                        return;
                    }
                    if (string.IsNullOrWhiteSpace(buyerNameTextBox.Text))
                    {
                        ShowTextInputAlert(buyerNameTextBox, "");
                        isFormReady = false;
                        return;
                    }
                    if (isEditMode)
                    {
                        if (string.IsNullOrWhiteSpace(locationTextBox.Text))
                        {
                            ShowTextInputAlert(locationTextBox, "");
                            isFormReady = false;
                            return;
                        }
                        if (string.IsNullOrWhiteSpace(acquisitionDateInput.Text))
                        {
                            ShowDateInputAlert(acquisitionDateInput);
                            isFormReady = false;
                            return;
                        }
                    }
                }
                else if (string.IsNullOrWhiteSpace(barcodeTextBox.Text))
                {
                    ShowTextInputAlert(barcodeTextBox, "");
                    isFormReady = false;
                    return;
                }
                // The name field is required in both confirm states.
                if (string.IsNullOrWhiteSpace(nameTextBox.Text))
                {
                    ShowTextInputAlert(nameTextBox, "");
                    isFormReady = false;
                    return;
                }
            }
        }

        private void HandleTextChanged(object sender, EventArgs e)
        {
            // Any text change sets autoClearEnabled.
            autoClearEnabled = true;
            if (isEditMode)
            {
                // In edit mode, once the phone text is exactly 10 characters and the form has
                // passed validation, focus jumps to the serial field.
                if (phoneTextBox.Text.Length == 10 && isFormReady)
                {
                    serialNumberValidator.Focus();
                }
            }
        }
    }
}
