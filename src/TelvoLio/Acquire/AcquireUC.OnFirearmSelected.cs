/*
 * Reacts to a selection change in the firearm combo of the acquire control. It first skips the
 * event when the focused control's text matches a stored string, then resets entry fields and
 * branches on a value read from the combo by SingletonHolder062, compared against stored
 * constants, together with the combo's text. Each branch runs a helper (ClearFormFields,
 * LoadNewFirearm, SelectVendor, LoadVendorFromFirearm or ShowEmptyVendorState) followed by
 * RefreshAcquireState and RefreshRecordCount. Most paths call SelfInstanceHolder070 on the combo
 * once near the start and again before returning, each time with a stored flag.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Singletons;
using TelvoLio.Utility;

namespace TelvoLio.Acquire
{
    public partial class AcquireUC : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Called when a firearm is chosen in the firearm combobox
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnFirearmSelected(object sender, System.EventArgs e)
        {
            // Returning here leaves every field and flag untouched, because the check comes before
            // ResetEntryFields.
            if (StringMatcher.Call(GetFocusedControlText(), ColumnNames.Get(34985)))
            {
                return;
            }
            SelfInstanceHolder070.Invoke(firearmCombo, EmbeddedBlob.ReadInt32(19464) != 0);
            // cbox is null when the sender is not a ComboBoxFirearms, and it is handed to the
            // helpers below without a check.
            ComboBoxFirearms cbox = sender as ComboBoxFirearms;
            ResetEntryFields();

            // Every path inside this block returns, so the branches after it run only when this
            // comparison fails.
            if ((int)SingletonHolder062.Invoke(firearmCombo) == EmbeddedBlob.ReadInt32(19468))
            {
                try
                {
                    // Any exception while locating the selected row ends the handler here, before
                    // SkipValidation is set.
                    DataRow row = SharedHolder71.Invoke(ComboDataSource.Invoke((DataTable)SingletonHolder0122.Invoke(firearmCombo)),
                                                        SelectedIndexReader.Invoke(firearmCombo));
                    try
                    {
                        // If the column read or conversion throws, VendorID falls back to a stored
                        // constant instead of aborting.
                        fflNumberTextBox.VendorID = Holder047.Call(SingletonHolder1412.Invoke(row, ColumnNames.Get(2219)));
                    }
                    catch
                    {
                        fflNumberTextBox.VendorID = EmbeddedBlob.ReadInt32(19472);
                    }
                }
                catch
                {
                    return;
                }
                // Early-returning branches below keep this SkipValidation value; only a
                // fall-through to the end overwrites it.
                fflNumberTextBox.SkipValidation = EmbeddedBlob.ReadInt32(19476) != 0;

                if ((int)SingletonHolder062.Invoke(firearmCombo) == EmbeddedBlob.ReadInt32(19480))
                {
                    if (StringMatcher.Call(ValidatorReader.Invoke(firearmCombo), string.Empty))
                    {
                        ClearFormFields();
                        RefreshAcquireState();
                        RefreshRecordCount();
                        SelfInstanceHolder070.Invoke(firearmCombo, EmbeddedBlob.ReadInt32(19484) != 0);
                        return;
                    }
                }
                if ((int)SingletonHolder062.Invoke(firearmCombo) == EmbeddedBlob.ReadInt32(19488))
                {
                    // Both Holder016 tests on the combo text must pass, one against a stored
                    // string and one against the empty string, before a new firearm is loaded.
                    if (Holder016.Call(ValidatorReader.Invoke(firearmCombo), ColumnNames.Get(35020)))
                    {
                        if (Holder016.Call(ValidatorReader.Invoke(firearmCombo), string.Empty))
                        {
                            // isCommitPending is set for the length of the load and refresh calls
                            // and reset at the end of this branch.
                            isCommitPending = EmbeddedBlob.ReadInt32(19492) != 0;
                            // The index is captured before loading and written back to the combo
                            // afterwards, so the selection ends at this index whatever the helpers
                            // do to it.
                            firearmId = SelectedIndexReader.Invoke(firearmCombo);
                            LoadNewFirearm(cbox);
                            RefreshAcquireState();
                            RefreshRecordCount();
                            SelfInstanceHolder032.Invoke(firearmCombo, firearmId);
                            SelfInstanceHolder070.Invoke(firearmCombo, EmbeddedBlob.ReadInt32(19496) != 0);
                            isCommitPending = EmbeddedBlob.ReadInt32(19500) != 0;
                            return;
                        }
                    }
                }
                if ((int)SingletonHolder062.Invoke(firearmCombo) == EmbeddedBlob.ReadInt32(19504))
                {
                    if (StringMatcher.Call(ValidatorReader.Invoke(firearmCombo), ColumnNames.Get(35020)))
                    {
                        // Vendor selection is offered only while ButtonStateReader reports false
                        // for the save button.
                        if (!ButtonStateReader.Invoke(saveButton))
                        {
                            // The reset of the combo and the clearing of controlName happen only
                            // on a matching controlName, so a later event with a different name
                            // goes straight to SelectVendor.
                            if (StringMatcher.Call(controlName, ColumnNames.Get(35031)))
                            {
                                SelfInstanceHolder032.Invoke(firearmCombo, EmbeddedBlob.ReadInt32(19508));
                                controlName = string.Empty;
                            }
                            SelectVendor(cbox);
                            RefreshAcquireState();
                            RefreshRecordCount();
                            SelfInstanceHolder070.Invoke(firearmCombo, EmbeddedBlob.ReadInt32(19512) != 0);
                            return;
                        }
                    }
                }
                fflNumberTextBox.SkipValidation = EmbeddedBlob.ReadInt32(19516) != 0;
                return;
            }
            if ((int)SingletonHolder062.Invoke(firearmCombo) == EmbeddedBlob.ReadInt32(19520))
            {
                if (Holder016.Call(ValidatorReader.Invoke(firearmCombo), string.Empty))
                {
                    LoadVendorFromFirearm(cbox);
                    RefreshAcquireState();
                    RefreshRecordCount();
                    SelfInstanceHolder070.Invoke(firearmCombo, EmbeddedBlob.ReadInt32(19524) != 0);
                    // With hasExtraField the required fields are validated and the details panel
                    // follows isFirearmSelected; otherwise the flag is set directly from a stored
                    // value.
                    if (hasExtraField)
                    {
                        ValidateRequiredFields();
                        if (!isFirearmSelected)
                        {
                            // PairHolder106 is called on the notes box only when validation left
                            // isFirearmSelected false.
                            PairHolder106.Invoke(notesTextBox);
                        }
                        InstanceHolder96.Invoke(panelDetails, isFirearmSelected);
                        return;
                    }
                    isFirearmSelected = EmbeddedBlob.ReadInt32(19528) != 0;
                    return;
                }
            }
            if ((int)SingletonHolder062.Invoke(firearmCombo) == EmbeddedBlob.ReadInt32(19532))
            {
                if (StringMatcher.Call(ValidatorReader.Invoke(firearmCombo), string.Empty))
                {
                    ShowEmptyVendorState();
                    RefreshAcquireState();
                    RefreshRecordCount();
                    SelfInstanceHolder070.Invoke(firearmCombo, EmbeddedBlob.ReadInt32(19536) != 0);
                    return;
                }
            }
        }

        /// <summary>
        /// Does nothing unless entry is allowed and the grid holds more rows than a stored
        /// threshold; the data call is wrapped in two SelfInstanceHolder070 calls on the combo.
        /// </summary>
        private void RefreshRecordCount()
        {
            if (allowEntry)
            {
                if (GridRowCounter.Invoke(firearmsGrid) > EmbeddedBlob.ReadInt32(19540))
                {
                    SelfInstanceHolder070.Invoke(firearmCombo, EmbeddedBlob.ReadInt32(19544) != 0);
                    SingletonHolder029.Invoke(dataAccess, SingletonHolder129.Call(this), acquireId);
                    SelfInstanceHolder070.Invoke(firearmCombo, EmbeddedBlob.ReadInt32(19548) != 0);
                }
            }
        }

        /// <summary>
        /// Blanks the remembered firearm number before reinitialising controls, the opposite of
        /// LoadVendorFromFirearm, which keeps the combo text.
        /// </summary>
        private void ShowEmptyVendorState()
        {
            currentFirearmNumber = string.Empty;
            InitializeFirearmControls();
            SelfInstanceHolder070.Invoke(firearmCombo, EmbeddedBlob.ReadInt32(19552) != 0);
            PairHolder106.Invoke(firearmCombo);
        }

        private void LoadVendorFromFirearm(ComboBoxFirearms cbox)
        {
            // The combo text is captured before InitializeFirearmControls and written back to the
            // combo after ApplySelectedFirearm.
            currentFirearmNumber = ValidatorReader.Invoke(firearmCombo);
            InitializeFirearmControls();
            ApplySelectedFirearm(cbox);
            SharedHolder115.Invoke(firearmCombo, currentFirearmNumber);
            SelfInstanceHolder070.Invoke(firearmCombo, EmbeddedBlob.ReadInt32(19556) != 0);
            // The confirmation box appears only if DefaultHolder99 rejects the text, checkConfirm
            // reports false and SharedHolder3 accepts the text against a stored string. Only a
            // result equal to a stored value updates checkConfirm.
            if (!DefaultHolder99.Call(ValidatorReader.Invoke(firearmCombo)))
            {
                if (!SharedHolder21.Invoke(checkConfirm))
                {
                    if (SharedHolder3.Invoke(ValidatorReader.Invoke(firearmCombo), ColumnNames.Get(35076)))
                    {
                        if ((int)DefaultHolder26.Call(DefaultHolder119.Call(ColumnNames.Get(33772), ValidatorReader.Invoke(firearmCombo), ColumnNames.Get(35087)),
                                                      ColumnNames.Get(35106),
                                                      (MessageBoxButtons)EmbeddedBlob.ReadInt32(19560),
                                                      (MessageBoxIcon)EmbeddedBlob.ReadInt32(19564),
                                                      (MessageBoxDefaultButton)EmbeddedBlob.ReadInt32(19568)) == EmbeddedBlob.ReadInt32(19572))
                        {
                            InstanceHolder71.Invoke(checkConfirm, EmbeddedBlob.ReadInt32(19576) != 0);
                        }
                    }
                }
            }
            // Runs after the prompt whether or not it was shown.
            PairHolder106.Invoke(serialNumberValidator);
        }

        /// <summary>
        /// Ask for the vendor and select it in the firearm combobox
        /// </summary>
        /// <param name="cbox"></param>
        private void SelectVendor(ComboBoxFirearms cbox)
        {
            SelfInstanceHolder070.Invoke(firearmCombo, EmbeddedBlob.ReadInt32(19580) != 0);
            // These defaults hold only until the dialog is read; both are overwritten before use.
            string ffl = ColumnNames.Get(35119);
            bool novendor = EmbeddedBlob.ReadInt32(19584) != 0;
            // The dialog is created outside the try, so if construction throws, the finally block
            // never runs.
            TelvoLio.Vendors.VendorDialog vendor = Holder027.Call(OwnerWindowProvider.Call(),
                                                                  EmbeddedBlob.ReadInt32(19588) != 0,
                                                                  EmbeddedBlob.ReadInt32(19592) != 0);
            try
            {
                Holder104.Invoke(vendor);
                ffl = ValidatorReader.Invoke(vendor.textBoxFFLNumber);
                novendor = vendor.novendor;
                if (novendor)
                {
                    // On "no vendor" the finally block still calls SharedHolder5 on the dialog
                    // before this return takes effect.
                    SelfInstanceHolder032.Invoke(firearmCombo, EmbeddedBlob.ReadInt32(19596));
                    InitializeFirearmControls();
                    return;
                }
                // The combo text takes the vendor name, while the FFL number read above drives the
                // row search below.
                SharedHolder115.Invoke(firearmCombo, ValidatorReader.Invoke(vendor.textBoxName));
            }
            finally
            {
                if (vendor != null)
                {
                    SharedHolder5.Invoke(vendor);
                }
            }

            Holder024.Invoke(firearmCombo);
            // The index advances before each comparison, so with start s and step d a match on the
            // third row leaves s + 3d.
            int index = EmbeddedBlob.ReadInt32(19600);
            bool found = false;
            foreach (DataRow row in ComboDataSource.Invoke((DataTable)SingletonHolder0122.Invoke(firearmCombo)))
            {
                index += EmbeddedBlob.ReadInt32(19608);
                // The first row whose column value, passed through SelfInstanceHolder085, matches
                // the FFL number wins; later duplicates are ignored.
                if (StringMatcher.Call(SelfInstanceHolder085.Invoke(SingletonHolder1412.Invoke(row, ColumnNames.Get(32764))), ffl))
                {
                    found = true;
                    break;
                }
            }
            // With no match the picker is reset as for "no vendor" instead of being set past the
            // last row.
            SelfInstanceHolder032.Invoke(firearmCombo, found ? index : EmbeddedBlob.ReadInt32(19596));
            InitializeFirearmControls();
            // ApplySelectedFirearm runs after the index is set, so it sees either the matched row
            // or the reset selection.
            ApplySelectedFirearm(cbox);
            SelfInstanceHolder070.Invoke(firearmCombo, EmbeddedBlob.ReadInt32(19612) != 0);
            PairHolder106.Invoke(serialNumberValidator);
        }

        /// <summary>
        /// Performs the same setup sequence as the end of SelectVendor, with no vendor lookup.
        /// </summary>
        private void LoadNewFirearm(ComboBoxFirearms cbox)
        {
            SelfInstanceHolder070.Invoke(firearmCombo, EmbeddedBlob.ReadInt32(19616) != 0);
            InitializeFirearmControls();
            ApplySelectedFirearm(cbox);
            SelfInstanceHolder070.Invoke(firearmCombo, EmbeddedBlob.ReadInt32(19620) != 0);
            PairHolder106.Invoke(serialNumberValidator);
        }

        /// <summary>
        /// Reset Input Fields
        /// </summary>
        private void ClearFormFields()
        {
            // The clearing steps are bracketed by two SelfInstanceHolder070 calls on the combo,
            // and the method finishes with PairHolder106 on the action box and then on the combo.
            SelfInstanceHolder070.Invoke(firearmCombo, EmbeddedBlob.ReadInt32(19624) != 0);
            SelfInstanceHolder032.Invoke(cboSubtype, EmbeddedBlob.ReadInt32(19628));
            SharedHolder115.Invoke(cboSubtype, string.Empty);
            SharedHolder115.Invoke(ownerTextBox, string.Empty);
            SharedHolder115.Invoke(addressTextBox, string.Empty);
            SharedHolder115.Invoke(cboState, string.Empty);
            SharedHolder115.Invoke(cboAction, string.Empty);
            // The action and licence-type boxes receive three calls each (SharedHolder115,
            // SharedHolder54, SelfInstanceHolder128), while the text boxes receive only
            // SharedHolder115.
            SharedHolder54.Invoke(cboAction, string.Empty);
            SelfInstanceHolder128.Invoke(cboAction);
            SharedHolder115.Invoke(fflNumberTextBox, string.Empty);
            SharedHolder115.Invoke(emailTextBox, string.Empty);
            SharedHolder115.Invoke(cboLicenseType, string.Empty);
            SharedHolder54.Invoke(cboLicenseType, string.Empty);
            SelfInstanceHolder128.Invoke(cboLicenseType);
            SharedHolder115.Invoke(errorTextBox, string.Empty);
            SharedHolder115.Invoke(firearmModelTextBox, string.Empty);
            SharedHolder115.Invoke(firearmSerialTextBox, string.Empty);
            // Both date inputs get Holder033 with their own stored flags, not with an empty
            // string.
            Holder033.Invoke(acquireDateInput, EmbeddedBlob.ReadInt32(19632) != 0);
            Holder033.Invoke(currentDateInput, EmbeddedBlob.ReadInt32(19636) != 0);
            PairHolder106.Invoke(cboAction);
            SelfInstanceHolder070.Invoke(firearmCombo, EmbeddedBlob.ReadInt32(19640) != 0);
            PairHolder106.Invoke(firearmCombo);
        }
    }
}
