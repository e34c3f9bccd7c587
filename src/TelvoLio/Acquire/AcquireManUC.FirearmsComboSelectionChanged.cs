/*
 * Runs when the firearm picker's selection changes on the acquisition control. It reads an integer
 * from firearmCombo2 and compares it with stored constants to pick one path: prepare a vendor, add
 * one through a dialog, load one from the picker's text, or reset. Each path calls a helper that
 * rewrites shared fields such as currentFilter, configuredLimit, isAutoFilling and
 * cachedSelection. It then calls RefreshAcquireForm and RefreshVendorGrid in that order, and
 * finally passes a stored flag to SelfInstanceHolder070 on the picker. ClearEntryFields runs on
 * every call that gets past the focus check, before any path is chosen.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using Singletons;


namespace TelvoLio.Acquire
{
    public partial class AcquireManUC : UserControl
    {
        /// <summary>
        /// Every path through the first state block returns, so the later state checks run only
        /// when the first comparison fails. All four checks reread the same value from
        /// firearmCombo2 through SingletonHolder062.
        /// </summary>
        private void FirearmsComboSelectionChanged(object sender, EventArgs e)
        {
            // Nothing below runs while the focused control's text matches this stored column name,
            // so the fields are left exactly as they were.
            if (StringMatcher.Call(GetFocusedControlText(), ColumnNames.Get(34985)))
            {
                return;
            }

            SelfInstanceHolder070.Invoke(firearmCombo2, EmbeddedBlob.ReadInt32(9492) != 0);
            // The as cast yields null when the sender is not a ComboBoxFirearms, and the helpers
            // receive that null as is.
            ComboBoxFirearms comboBox = sender as ComboBoxFirearms;
            ClearEntryFields();

            if ((int)SingletonHolder062.Invoke(firearmCombo2) == EmbeddedBlob.ReadInt32(9496))
            {
                try
                {
                    // The row is looked up by the picker's selected index in its data source. Any
                    // exception while fetching it ends the handler with no refresh and leaves
                    // SkipValidation unchanged.
                    DataRow row = SharedHolder71.Invoke(ComboDataSource.Invoke((DataTable)SingletonHolder0122.Invoke(firearmCombo2)), SelectedIndexReader.Invoke(firearmCombo2));
                    try
                    {
                        // A failure to turn the row's column into a vendor id falls back to a
                        // stored id, so only a failed row lookup reaches the outer return.
                        fflNumberBox.VendorID = Holder047.Call(SingletonHolder1412.Invoke(row, ColumnNames.Get(2219)));
                    }
                    catch
                    {
                        fflNumberBox.VendorID = EmbeddedBlob.ReadInt32(9500);
                    }
                }
                catch
                {
                    return;
                }

                // This value stays in place on each early-return branch below. Only the
                // fall-through path at the end of the block restores SkipValidation from another
                // stored flag.
                fflNumberBox.SkipValidation = EmbeddedBlob.ReadInt32(9504) != 0;
                if ((int)SingletonHolder062.Invoke(firearmCombo2) == EmbeddedBlob.ReadInt32(9508))
                {
                    // When the state matches and the picker text is empty, every entry field is
                    // cleared and both views are refreshed.
                    if (StringMatcher.Call(ValidatorReader.Invoke(firearmCombo2), string.Empty))
                    {
                        ClearAllFields();
                        RefreshAcquireForm();
                        RefreshVendorGrid();
                        SelfInstanceHolder070.Invoke(firearmCombo2, EmbeddedBlob.ReadInt32(9512) != 0);
                        return;
                    }
                }
                if ((int)SingletonHolder062.Invoke(firearmCombo2) == EmbeddedBlob.ReadInt32(9516) && Holder016.Call(ValidatorReader.Invoke(firearmCombo2), ColumnNames.Get(35020)))
                {
                    if (Holder016.Call(ValidatorReader.Invoke(firearmCombo2), string.Empty))
                    {
                        // isAutoFilling is set from one stored flag for the prepare and refresh
                        // calls and then from another afterwards. configuredLimit keeps the
                        // selected index so that it can be written back to the picker after the
                        // refreshes.
                        isAutoFilling = EmbeddedBlob.ReadInt32(9520) != 0;
                        configuredLimit = SelectedIndexReader.Invoke(firearmCombo2);
                        PrepareFirearmVendor(comboBox);
                        RefreshAcquireForm();
                        RefreshVendorGrid();
                        SelfInstanceHolder032.Invoke(firearmCombo2, configuredLimit);
                        SelfInstanceHolder070.Invoke(firearmCombo2, EmbeddedBlob.ReadInt32(9524) != 0);
                        isAutoFilling = EmbeddedBlob.ReadInt32(9528) != 0;
                        return;
                    }
                }
                // This branch is taken only while the save button reader returns false.
                if ((int)SingletonHolder062.Invoke(firearmCombo2) == EmbeddedBlob.ReadInt32(9532) && StringMatcher.Call(ValidatorReader.Invoke(firearmCombo2), ColumnNames.Get(35020)) && !ButtonStateReader.Invoke(saveButton))
                {
                    // A matching cachedSelection moves the picker to a stored value once; clearing
                    // the cache stops later changes from repeating the move.
                    if (StringMatcher.Call(cachedSelection, ColumnNames.Get(35031)))
                    {
                        SelfInstanceHolder032.Invoke(firearmCombo2, EmbeddedBlob.ReadInt32(9536));
                        cachedSelection = string.Empty;
                    }
                    AddVendorFromDialog(comboBox);
                    RefreshAcquireForm();
                    RefreshVendorGrid();
                    SelfInstanceHolder070.Invoke(firearmCombo2, EmbeddedBlob.ReadInt32(9540) != 0);
                    return;
                }
                fflNumberBox.SkipValidation = EmbeddedBlob.ReadInt32(9544) != 0;
                return;
            }

            // This is the second top-level state check, which is reached only when the first
            // comparison failed.
            if ((int)SingletonHolder062.Invoke(firearmCombo2) == EmbeddedBlob.ReadInt32(9548))
            {
                if (Holder016.Call(ValidatorReader.Invoke(firearmCombo2), string.Empty))
                {
                    LoadVendorFromFirearm(comboBox);
                    RefreshAcquireForm();
                    RefreshVendorGrid();
                    SelfInstanceHolder070.Invoke(firearmCombo2, EmbeddedBlob.ReadInt32(9552) != 0);
                    // In edit mode, isFormReady is read after ValidateFormFields and decides
                    // whether locationTextBox is passed to PairHolder106; it is also passed to
                    // detailsPanel. Outside edit mode, isFormReady is overwritten with a stored
                    // flag.
                    if (isEditMode)
                    {
                        ValidateFormFields();
                        if (!isFormReady)
                        {
                            PairHolder106.Invoke(locationTextBox);
                        }
                        InstanceHolder96.Invoke(detailsPanel, isFormReady);
                        return;
                    }
                    isFormReady = EmbeddedBlob.ReadInt32(9556) != 0;
                    return;
                }
            }

            if ((int)SingletonHolder062.Invoke(firearmCombo2) == EmbeddedBlob.ReadInt32(9560))
            {
                if (StringMatcher.Call(ValidatorReader.Invoke(firearmCombo2), string.Empty))
                {
                    ResetVendorState();
                    RefreshAcquireForm();
                    RefreshVendorGrid();
                    SelfInstanceHolder070.Invoke(firearmCombo2, EmbeddedBlob.ReadInt32(9564) != 0);
                }
            }
        }

        /// <summary>
        /// The dataAccess call runs only when the seller panel exists and the grid has more rows
        /// than a stored threshold. That call sits between two SelfInstanceHolder070 calls on the
        /// picker, each with its own stored flag.
        /// </summary>
        private void RefreshVendorGrid()
        {
            if (hasSellerPanel)
            {
                if (GridRowCounter.Invoke(acquireGrid) > EmbeddedBlob.ReadInt32(9568))
                {
                    SelfInstanceHolder070.Invoke(firearmCombo2, EmbeddedBlob.ReadInt32(9572) != 0);
                    SingletonHolder029.Invoke(dataAccess, SelfInstanceHolder064.Call(this), recordId);
                    SelfInstanceHolder070.Invoke(firearmCombo2, EmbeddedBlob.ReadInt32(9576) != 0);
                }
            }
        }

        private void ResetVendorState()
        {
            // currentFilter is emptied first so that UpdateFirearmState sees no filter.
            currentFilter = string.Empty;
            UpdateFirearmState();
            SelfInstanceHolder070.Invoke(firearmCombo2, EmbeddedBlob.ReadInt32(9580) != 0);
            PairHolder106.Invoke(firearmCombo2);
        }

        private void LoadVendorFromFirearm(ComboBoxFirearms comboBox)
        {
            // The picker text is saved before UpdateFirearmState and LoadFirearmDetails run, and
            // then written back to the picker, so the typed text survives those calls.
            currentFilter = ValidatorReader.Invoke(firearmCombo2);
            UpdateFirearmState();
            LoadFirearmDetails(comboBox);
            SharedHolder115.Invoke(firearmCombo2, currentFilter);
            SelfInstanceHolder070.Invoke(firearmCombo2, EmbeddedBlob.ReadInt32(9584) != 0);
            // The confirmation box appears only when DefaultHolder99 rejects the text, the
            // checkbox reader returns false, and SharedHolder3 matches the text against a stored
            // name. If the box returns the stored result, checkBoxConfirm is set.
            if (!DefaultHolder99.Call(ValidatorReader.Invoke(firearmCombo2)))
            {
                if (!SharedHolder21.Invoke(checkBoxConfirm))
                {
                    if (SharedHolder3.Invoke(ValidatorReader.Invoke(firearmCombo2), ColumnNames.Get(35076)))
                    {
                        // The question puts the picker text between two stored column strings.
                        string question = DefaultHolder119.Call(ColumnNames.Get(33772), ValidatorReader.Invoke(firearmCombo2), ColumnNames.Get(35087));
                        if ((int)DefaultHolder26.Call(question,
                                    ColumnNames.Get(35106),
                                    (MessageBoxButtons)EmbeddedBlob.ReadInt32(9588),
                                    (MessageBoxIcon)EmbeddedBlob.ReadInt32(9592),
                                    (MessageBoxDefaultButton)EmbeddedBlob.ReadInt32(9596)) == EmbeddedBlob.ReadInt32(9600))
                        {
                            InstanceHolder71.Invoke(checkBoxConfirm, EmbeddedBlob.ReadInt32(9604) != 0);
                        }
                    }
                }
            }
            // serialNumberValidator is passed to PairHolder106 on every path, whether or not the
            // box was shown.
            PairHolder106.Invoke(serialNumberValidator);
        }

        private void AddVendorFromDialog(ComboBoxFirearms comboBox)
        {
            SelfInstanceHolder070.Invoke(firearmCombo2, EmbeddedBlob.ReadInt32(9608) != 0);
            // Both locals get starting values that the dialog then overwrites; they are read only
            // after it returns.
            string fflNumber = ColumnNames.Get(35119);
            bool noVendor = EmbeddedBlob.ReadInt32(9612) != 0;
            int position;

            // The finally block disposes the dialog on every exit, including the early return for
            // the no-vendor case.
            TelvoLio.Vendors.VendorDialog vendorDialog = Holder027.Call(OwnerWindowProvider.Call(), EmbeddedBlob.ReadInt32(9616) != 0, EmbeddedBlob.ReadInt32(9620) != 0);
            try
            {
                Holder104.Invoke(vendorDialog);
                fflNumber = ValidatorReader.Invoke(vendorDialog.textBoxFFLNumber);
                noVendor = vendorDialog.novendor;
                if (noVendor)
                {
                    // The no-vendor path moves the picker to a stored value and updates state but
                    // skips LoadFirearmDetails and the search below.
                    SelfInstanceHolder032.Invoke(firearmCombo2, EmbeddedBlob.ReadInt32(9624));
                    UpdateFirearmState();
                    return;
                }
                // The picker text is set to the vendor name entered in the dialog before the rows
                // are searched by FFL number.
                SharedHolder115.Invoke(firearmCombo2, ValidatorReader.Invoke(vendorDialog.textBoxName));
            }
            finally
            {
                if (vendorDialog != null)
                {
                    SharedHolder5.Invoke(vendorDialog);
                }
            }

            Holder024.Invoke(firearmCombo2);
            // position gains the stored step before each comparison, so with start s and step d, a
            // match on the k-th row (counting from 1) leaves position at s + k·d.
            position = EmbeddedBlob.ReadInt32(9628);
            bool found = false;

            // The enumerator is disposed in the finally block whenever it implements IDisposable,
            // even if a row cast or comparison throws.
            IEnumerator rows = SingletonHolder0682.Invoke(ComboDataSource.Invoke((DataTable)SingletonHolder0122.Invoke(firearmCombo2)));
            try
            {
                while (Holder143.Invoke(rows))
                {
                    DataRow row = (DataRow)SingletonHolder105.Invoke(rows);
                    position += EmbeddedBlob.ReadInt32(9636);
                    // Each row's column is turned into text and compared with the FFL number from
                    // the dialog; the loop stops at the first match, so a later duplicate number
                    // is never reached.
                    if (StringMatcher.Call(SelfInstanceHolder085.Invoke(SingletonHolder1412.Invoke(row, ColumnNames.Get(32764))), fflNumber))
                    {
                        found = true;
                        break;
                    }
                }
            }
            finally
            {
                IDisposable disposable = rows as IDisposable;
                if (disposable != null)
                {
                    SharedHolder5.Invoke(disposable);
                }
            }
            // The picker moves to the row whose FFL number matches the number typed in the dialog.
            // The state update and details load then follow from that selection.
            // With no match the picker is reset as for "no vendor" instead of being set past the
            // last row.
            SelfInstanceHolder032.Invoke(firearmCombo2, found ? position : EmbeddedBlob.ReadInt32(9624));

            // State update and detail loading follow the new selection, whether it is the matched
            // row or the reset value.
            UpdateFirearmState();
            LoadFirearmDetails(comboBox);
            SelfInstanceHolder070.Invoke(firearmCombo2, EmbeddedBlob.ReadInt32(9640) != 0);
            PairHolder106.Invoke(serialNumberValidator);
        }

        private void PrepareFirearmVendor(ComboBoxFirearms comboBox)
        {
            // UpdateFirearmState and LoadFirearmDetails run between two SelfInstanceHolder070
            // calls on the picker, each with its own stored flag, and serialNumberValidator is
            // handled last.
            SelfInstanceHolder070.Invoke(firearmCombo2, EmbeddedBlob.ReadInt32(9644) != 0);
            UpdateFirearmState();
            LoadFirearmDetails(comboBox);
            SelfInstanceHolder070.Invoke(firearmCombo2, EmbeddedBlob.ReadInt32(9648) != 0);
            PairHolder106.Invoke(serialNumberValidator);
        }

        private void ClearAllFields()
        {
            SelfInstanceHolder070.Invoke(firearmCombo2, EmbeddedBlob.ReadInt32(9652) != 0);
            // The action combo's position is set before its text is cleared.
            SelfInstanceHolder032.Invoke(actionComboBox, EmbeddedBlob.ReadInt32(9656));
            SharedHolder115.Invoke(actionComboBox, string.Empty);
            SharedHolder115.Invoke(buyerNameTextBox, string.Empty);
            SharedHolder115.Invoke(addressTextBox, string.Empty);
            SharedHolder115.Invoke(dealerNameTextBox, string.Empty);
            // comboBoxCurrent and categoryCombo2 both have two text setters called with empty
            // strings and then SelfInstanceHolder128 called on them.
            SharedHolder115.Invoke(comboBoxCurrent, string.Empty);
            SharedHolder54.Invoke(comboBoxCurrent, string.Empty);
            SelfInstanceHolder128.Invoke(comboBoxCurrent);
            SharedHolder115.Invoke(fflNumberBox, string.Empty);
            SharedHolder115.Invoke(licenseNumberBox, string.Empty);
            SharedHolder115.Invoke(categoryCombo2, string.Empty);
            SharedHolder54.Invoke(categoryCombo2, string.Empty);
            SelfInstanceHolder128.Invoke(categoryCombo2);
            SharedHolder115.Invoke(nameTextBox, string.Empty);
            SharedHolder115.Invoke(addressTextBox2, string.Empty);
            SharedHolder115.Invoke(phoneTextBox, string.Empty);
            // Each date input gets its own stored flag through Holder033.
            Holder033.Invoke(issueDateInput, EmbeddedBlob.ReadInt32(9660) != 0);
            Holder033.Invoke(expiryDateInput, EmbeddedBlob.ReadInt32(9664) != 0);
            // comboBoxCurrent goes to PairHolder106 before the picker's final flag is set, and the
            // picker goes last.
            PairHolder106.Invoke(comboBoxCurrent);
            SelfInstanceHolder070.Invoke(firearmCombo2, EmbeddedBlob.ReadInt32(9668) != 0);
            PairHolder106.Invoke(firearmCombo2);
        }
    }
}
