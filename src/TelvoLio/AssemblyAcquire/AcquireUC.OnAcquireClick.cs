/*
 * Handles the acquisition form's events: committing an acquisition, reacting to firearm selection,
 * and refilling city and state from a ZIP code. OnAcquireClick saves the pending rows under the
 * current assemblyId, shows a desktop alert and starts a fresh record with a new id.
 * OnFirearmSelectionChanged detaches itself while it works; ClearFormFields,
 * ApplyFirearmSelection, ShowVendorDialog or its own last line reattach it. The shared isLoaded
 * flag makes that handler ignore one call after code sets it, and SyncFirearmNumber keeps the
 * selected row across ResetFormFields.
 */
using DataAccess;
using DevComponents.DotNetBar.Controls;
using TelvoLio.Core;
using TelvoLio.NFA;
using TelvoLio.Utility;
using TelvoLio.Vendors;
using System;
using System.Data;
using System.Windows.Forms;
using ResourceStrings = DataAccess.ResourceStrings;

namespace TelvoLio.AssemblyAcquire {
    public partial class AcquireUC : UserControl 
    {
        private void OnAcquireClick(object sender, EventArgs e)
        {
            // The grid row count is read before saving and clearing, so the alert text reflects
            // the rows present at click time.
            int count = assembliesGrid.RowCount;
            // With no pending rows nothing is saved and only the red alert at the end is shown.
            if (acquireTable3.Rows.Count > 0)
            {
                acquisitionLog.Save(assemblyId);
                if (!string.IsNullOrEmpty(noteTextBox.Text))
                {
                    PopulateFirearmsTable();
                }

                if (Singleton033.InvokeStatic() && autoRenewSwitch.Value)
                {
                    AutoRenew();
                }

                acquireTable3.Rows.Clear();
                // Falls back to a default country text when the log holds an empty string for that
                // key.
                comboCountry.Text = acquisitionLog.GetValue(ResourceStrings.GetString(150549)) == string.Empty
                    ? ResourceStrings.GetString(45817)
                    : acquisitionLog.GetValue(ResourceStrings.GetString(150549));

                if (!EmptyDateChecker.InvokeStatic())
                {
                    dateAcquire.Value = DateTime.Now;
                }

                string countText;
                // Zero or one row uses a fixed phrase; otherwise the count is prefixed, so 3 rows
                // give "3" followed by the resource text.
                if (count <= 1)
                {
                    countText = ResourceStrings.GetString(150916);
                }
                else
                {
                    countText = count.ToString() + ResourceStrings.GetString(151001);
                }

                // accumulatedTotal is incremented on both success and failure and passed into each
                // alert.
                accumulatedTotal += 1;
                object priceValue = InstanceHolder006.InvokeStatic(this).Rows[0]["Price"];
                // A null price gives a null string, which the concatenation below treats as empty.
                string price = priceValue?.ToString();

                DesktopAlertService.Invoke(SingletonHolder1392.InvokeStatic(countText + price + ResourceStrings.GetString(140989),
                    accumulatedTotal, 5, 0, eDesktopAlertColor.Green, eAlertPosition.BottomRight));

                ResetFormFields();
                // Random.Next excludes its upper bound, so new ids lie between 100000 and 999998
                // and always have six digits.
                assemblyId = new Random().Next(100000, 999999);
                secondButton.Enabled = false;
                expandableDetails.Expanded = false;
                comboFirearms.Focus();
                // Reattaches the selection handler for the new record.
                comboFirearms.SelectedItemChanged += OnFirearmSelectionChanged;
                ShowReportWindows();
                return;
            }

            accumulatedTotal += 1;
            DesktopAlertService.Invoke(SingletonHolder1392.InvokeStatic(ResourceStrings.GetString(151084),
                accumulatedTotal, 5, 0, eDesktopAlertColor.Red, eAlertPosition.BottomRight));
        }

        private void OnExpiryCheck(object sender, EventArgs e)
        {
            DateTime acquired = dateAcquire.Value;
            // Compares the date's culture-dependent short string with a resource string; only on
            // equality is the date validated, while the record is reloaded in every case.
            if (acquired.ToShortDateString() == ResourceStrings.GetString(151368))
            {
                ValidateAcquireDate();
            }

            LoadRecordIntoForm();
        }

        private void OnValidatorReset(object sender, EventArgs e)
        {
            modelBox.Text = ResourceStrings.GetString(32705);
            manufacturerBox.Text = comboCountry.Text;
        }

        private void OnFieldLeave(object sender, EventArgs e)
        {
            comboFirearms.SelectedIndex = -1;
        }

        private void RefreshValidationState()
        {
            // Only the first five characters are used, so "12345-6789" looks up "12345" for both
            // city and state; lengths from one to four do nothing.
            if (zipTextBox.Text.Length >= 5)
            {
                SharedHolder01.Invoke(cityComboBox, zipTextBox.Text.Substring(0, 5));
                Singleton011.Invoke(cityComboBox);
                SharedHolder01.Invoke(stateComboBox, zipTextBox.Text.Substring(0, 5));
                Singleton011.Invoke(stateComboBox);
                LoadRecordIntoForm();
                return;
            }

            // An empty ZIP reloads the record only when the firearm text is empty too.
            if (zipTextBox.Text.Length == 0)
            {
                if (comboFirearms.Text.Length == 0)
                {
                    LoadRecordIntoForm();
                }
            }
        }

        private void OnFirearmSelectionChanged(object sender, EventArgs e)
        {
            // A set isLoaded flag swallows exactly one call and is cleared so the next selection
            // is processed.
            if (isLoaded)
            {
                isLoaded = false;
                return;
            }

            if (comboFirearms.SelectedIndex < 0)
            {
                return;
            }

            // Detached so the selection changes made below do not re-enter this handler; the
            // branches below reattach it through ClearFormFields, ApplyFirearmSelection,
            // ShowVendorDialog or the final line.
            comboFirearms.SelectedItemChanged -= OnFirearmSelectionChanged;

            ComboBoxFirearms firearms = sender as ComboBoxFirearms;
            DataRow fRow = ((DataTable)comboFirearms.DataSource).Rows[comboFirearms.SelectedIndex];
            try
            {
                // A missing or non-numeric StandardToPurchase value sets VendorID to 0 instead of
                // throwing.
                textBoxFFLValidator.VendorID = Convert.ToInt32(fRow["StandardToPurchase"]);
            }
            catch { textBoxFFLValidator.VendorID = 0; }
            textBoxFFLValidator.SkipValidation = false;

            // A Rounds item with non-empty text falls through to the final reattach without
            // clearing the form.
            if (comboFirearms.FirearmType == FirearmType.Rounds)
            {
                if (comboFirearms.Text == string.Empty)
                {
                    ClearFormFields();
                    RefreshValidationState();
                    PromptForVendorIfRequired();
                    return;
                }
            }

            if (comboFirearms.FirearmType == FirearmType.NfaItem)
            {
                // For an NFA item, the special resource entry opens the vendor dialog in the next
                // block; any other non-empty text applies the selection directly.
                if (comboFirearms.Text != ResourceStrings.GetString(96763))
                {
                    if (comboFirearms.Text != string.Empty)
                    {
                        rowLimit = comboFirearms.SelectedIndex;
                        ApplyFirearmSelection(firearms);
                        RefreshValidationState();
                        PromptForVendorIfRequired();
                        // Restores the index saved before ApplyFirearmSelection; because isLoaded
                        // is set by then, a selection event raised here is ignored once.
                        comboFirearms.SelectedIndex = rowLimit;
                        return;
                    }
                }
            }

            if (comboFirearms.FirearmType == FirearmType.NfaItem)
            {
                if (comboFirearms.Text == ResourceStrings.GetString(96763))
                {
                    ShowVendorDialog(firearms);
                    RefreshValidationState();
                    PromptForVendorIfRequired();
                    return;
                }
            }

            textBoxFFLValidator.SkipValidation = false;
            comboFirearms.SelectedItemChanged += OnFirearmSelectionChanged;
        }

        private void PromptForVendorIfRequired()
        {
            if (isDetailsShown)
            {
                if (assembliesGrid.RowCount > 0)
                {
                    // Set before loading so the next OnFirearmSelectionChanged call returns
                    // without processing.
                    isLoaded = true;
                    acquisitionLog.LoadRecords(InstanceHolder006.InvokeStatic(this), assemblyId);
                }
            }
        }

        private void ShowVendorDialog(ComboBoxFirearms firearm)
        {
            if (isLoaded)
            {
                isLoaded = false;
                return;
            }

            // The initial text is replaced by the dialog's FFL number before it is used in the
            // search.
            string message = "There are more Firearms that could be acquired. Are you sure you want to make this modification?";
            int index;

            VendorDialog select = new VendorDialog(false, false, false);
            try
            {
                select.ShowDialog();
                message = select.textBoxFFLNumber.Text;
                // Marks the next selection event as one to ignore.
                isLoaded = true;
            }
            finally
            {
                if (select != null)
                {
                    ((IDisposable)select).Dispose();
                }
            }

            // Detached while the data is reset and the index chosen, then reattached at the end.
            comboFirearms.SelectedItemChanged -= OnFirearmSelectionChanged;
            comboFirearms.ResetData();

            index = -1;
            bool matched = false;
            // Finds the row whose FFLNumber matches the number entered in the dialog. If nothing
            // matches, index is set to -1.
            foreach (DataRow row in ((DataTable)comboFirearms.DataSource).Rows)
            {
                // index counts rows from zero, so a match in the third row leaves it at 2.
                index += 1;
                if (row["FFLNumber"].ToString() == message)
                {
                    matched = true;
                    break;
                }
            }

            if (!matched)
            {
                index = -1;
            }

            // -1 clears the selection when no row had the entered FFL number.
            comboFirearms.SelectedIndex = index;
            SyncFirearmNumber();
            comboFirearms.SelectedItemChanged += OnFirearmSelectionChanged;
            serialNumberValidator.Focus();
        }

        private void ApplyFirearmSelection(ComboBoxFirearms firearms)
        {
            // Set before the handler is reattached, so the first event after reattaching is
            // ignored.
            isLoaded = true;
            SyncFirearmNumber();
            PopulateValidator(firearms);
            comboFirearms.SelectedItemChanged += OnFirearmSelectionChanged;
            serialNumberValidator.Focus();
        }

        private void ClearFormFields()
        {
            cityComboBox.Text = string.Empty;
            SharedHolder01.Invoke(cityComboBox, string.Empty);
            Singleton011.Invoke(cityComboBox);
            textBoxFFLValidator.Text = string.Empty;
            fflNumberBox.Text = string.Empty;
            stateComboBox.Text = string.Empty;
            SharedHolder01.Invoke(stateComboBox, string.Empty);
            Singleton011.Invoke(stateComboBox);
            nameTextBox.Text = string.Empty;
            addressTextBox.Text = string.Empty;
            zipTextBox.Text = string.Empty;
            dateBox.IsEmpty = true;
            dateDisposed.IsEmpty = true;
            cityComboBox.Focus();
            // Reattaches the handler that OnFirearmSelectionChanged removed before calling this
            // method.
            comboFirearms.SelectedItemChanged += OnFirearmSelectionChanged;
            comboFirearms.Focus();
        }

        private void SyncFirearmNumber()
        {
            // ResetFormFields may alter the selection, so the index is kept in rowLimit and put
            // back afterward.
            rowLimit = comboFirearms.SelectedIndex;
            ResetFormFields();
            comboFirearms.SelectedIndex = rowLimit;
        }
    }
}
