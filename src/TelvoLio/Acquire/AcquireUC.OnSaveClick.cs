/*
 * Event handlers and reset helpers for the acquire control. OnSaveClick writes through dataAccess
 * with one of two texts, chosen by autoFillSwitch, and then saves the combo rows.
 * OnComboDataChanged sets three panels and the status text from checkConfirm, and copies a field
 * of the selected firearmCombo row into licenseTextBox. A key-press handler rewrites characters
 * that fall in a range. LoadAcquireForm runs SetFieldStates and UpdateButtonStates first, then
 * clears the form's fields, and ends with ClearAcquireDetails and ResetEntryFields. Flags and
 * indexes come from EmbeddedBlob offsets and texts from ColumnNames keys, so the values applied
 * live in those tables and not in literals here.
 */
using System;
using System.Windows.Forms;
using Singletons;

namespace TelvoLio.Acquire
{
    public partial class AcquireUC : UserControl
    {
        /// <summary>
        /// The first and last calls on firearmCombo take flags from two different blob offsets
        /// (20816 and 20824), so the state set at the start is overwritten once the save steps
        /// between them have run.
        /// </summary>
        private void OnSaveClick(object sender, EventArgs e)
        {
            SelfInstanceHolder070.Invoke(firearmCombo, EmbeddedBlob.ReadInt32(20816) != 0);
            // Both branches pass dataAccess the same DefaultHolder19 result and key 32531. They
            // differ only in the last key, 32566 against 24902, so autoFillSwitch only picks which
            // of two texts is saved.
            if (SelfInstanceHolder053.Invoke(autoFillSwitch))
            {
                SingletonHolder0032.Invoke(dataAccess, DefaultHolder19.Call(), ColumnNames.Get(32531), ColumnNames.Get(32566));
            }
            else
            {
                SingletonHolder0032.Invoke(dataAccess, DefaultHolder19.Call(), ColumnNames.Get(32531), ColumnNames.Get(24902));
            }
            // SaveComboRows runs after the dataAccess call and before firearmCombo's text is
            // checked, so the check sees the combo as it stands after saving.
            SaveComboRows();
            // Only when the combo's text matches ColumnNames entry 35020 is the combo moved to the
            // index at offset 20820 and its text emptied. Otherwise both are left as they are.
            if (StringMatcher.Call(SelfInstanceHolder085.Invoke(SingletonHolder141.Invoke(firearmCombo)), ColumnNames.Get(35020)))
            {
                SelfInstanceHolder032.Invoke(firearmCombo, EmbeddedBlob.ReadInt32(20820));
                SharedHolder115.Invoke(firearmCombo, string.Empty);
            }
            // PairHolder106 runs on firearmCombo whether or not the match succeeded.
            PairHolder106.Invoke(firearmCombo);
            SelfInstanceHolder070.Invoke(firearmCombo, EmbeddedBlob.ReadInt32(20824) != 0);
        }

        private void OnComboDataChanged(object sender, EventArgs e)
        {
            // Each branch sets footerPanel, detailsPanel4 and dealerPanel from its own three
            // offsets and writes its own status text. Key 19290 is the text
            // OnSecondaryCheckChanged writes, and 27073 in the else branch is the one
            // OnPrimaryCheckChanged writes.
            if (SharedHolder21.Invoke(checkConfirm))
            {
                InstanceHolder96.Invoke(footerPanel, EmbeddedBlob.ReadInt32(20828) != 0);
                InstanceHolder96.Invoke(detailsPanel4, EmbeddedBlob.ReadInt32(20832) != 0);
                InstanceHolder96.Invoke(dealerPanel, EmbeddedBlob.ReadInt32(20836) != 0);
                SharedHolder115.Invoke(statusTextBox, ColumnNames.Get(19290));

                // The row at firearmCombo's selected index is taken from the table built on
                // ComboDataDT, and its entry under key 2960 is read and turned into text.
                string licenseValue = SelfInstanceHolder085.Invoke(
                    SingletonHolder1412.Invoke(
                        SharedHolder71.Invoke(ComboDataSource.Invoke(firearmCombo.ComboDataDT), SelectedIndexReader.Invoke(firearmCombo)),
                        ColumnNames.Get(2960)));
                // When DefaultHolder99 returns true for the value, licenseTextBox gets an empty
                // string instead of the value.
                SharedHolder115.Invoke(licenseTextBox, !DefaultHolder99.Call(licenseValue) ? licenseValue : string.Empty);
            }
            else
            {
                InstanceHolder96.Invoke(footerPanel, EmbeddedBlob.ReadInt32(20840) != 0);
                InstanceHolder96.Invoke(detailsPanel4, EmbeddedBlob.ReadInt32(20844) != 0);
                InstanceHolder96.Invoke(dealerPanel, EmbeddedBlob.ReadInt32(20848) != 0);
                SharedHolder115.Invoke(statusTextBox, ColumnNames.Get(27073));
            }
            // This check runs after either branch, so a value already in licenseTextBox still
            // triggers the serialNumberValidator call even when checkConfirm gave false.
            if (!DefaultHolder99.Call(ValidatorReader.Invoke(licenseTextBox)))
            {
                PairHolder106.Invoke(serialNumberValidator);
            }
        }

        private void OnPrimaryCheckChanged(object sender, EventArgs e)
        {
            // Status text is written only when DefaultHolder99 returns false for cboState's value.
            // Otherwise the status stays as it was.
            if (!DefaultHolder99.Call(ValidatorReader.Invoke(cboState)))
            {
                SharedHolder115.Invoke(statusTextBox, ColumnNames.Get(27073));
            }
        }

        private void OnSecondaryCheckChanged(object sender, EventArgs e)
        {
            // Same pattern as the primary handler, but it tests licenseTextBox and writes text
            // 19290.
            if (!DefaultHolder99.Call(ValidatorReader.Invoke(licenseTextBox)))
            {
                SharedHolder115.Invoke(statusTextBox, ColumnNames.Get(19290));
            }
        }

        private void OnNumericKeyPress(object sender, KeyPressEventArgs e)
        {
            // The two nested tests keep the key character between the values at offsets 20852 and
            // 20856, both ends included. Keys outside that range pass through untouched.
            if (Holder003.Invoke(e) >= EmbeddedBlob.ReadInt32(20852))
            {
                if (Holder003.Invoke(e) <= EmbeddedBlob.ReadInt32(20856))
                {
                    char keyChar = Holder003.Invoke(e);
                    // keyChar is a local copy passed by ref to DefaultHolder78 along with
                    // Holder021's result. The converted result is written back into the event
                    // args, replacing the typed character.
                    Holder041.Invoke(e, Holder087.Call(SingletonHolder136.Invoke(DefaultHolder78.Call(ref keyChar, Holder021.Call()))));
                }
            }
        }

        private void ResetEntryFields()
        {
            SharedHolder115.Invoke(serialNumberValidator, string.Empty);
            SharedHolder115.Invoke(caliberComboBox, string.Empty);
            SharedHolder115.Invoke(comboFirearm2, string.Empty);
            SharedHolder115.Invoke(actionCombo, string.Empty);
            SharedHolder115.Invoke(caliberCombo, string.Empty);
            SharedHolder115.Invoke(barrelCombo, string.Empty);
            SharedHolder115.Invoke(actionCombo2, string.Empty);
            SharedHolder115.Invoke(actionComboBox, string.Empty);
            SharedHolder115.Invoke(categoryComboBox, string.Empty);
            // After the nine entry controls get empty text, buttonAddFirearm is set from the flag
            // at offset 20860.
            Holder110.Invoke(buttonAddFirearm, EmbeddedBlob.ReadInt32(20860) != 0);
        }

        private void LoadAcquireForm()
        {
            // The empty catch ends the method at whichever step throws, without rethrowing, so the
            // fields after that step keep their earlier values.
            try
            {
                SetFieldStates();
                UpdateButtonStates();
                // firearmCombo is reset as flag, Holder024, index and then empty text, the same
                // order ClearAcquireDetails uses for acquisitionTypeCombo.
                SelfInstanceHolder070.Invoke(firearmCombo, EmbeddedBlob.ReadInt32(20864) != 0);
                Holder024.Invoke(firearmCombo);
                SelfInstanceHolder032.Invoke(firearmCombo, EmbeddedBlob.ReadInt32(20868));
                SharedHolder115.Invoke(firearmCombo, string.Empty);
                SelfInstanceHolder032.Invoke(cboSubtype, EmbeddedBlob.ReadInt32(20872));
                SharedHolder115.Invoke(cboSubtype, string.Empty);
                SharedHolder115.Invoke(ownerTextBox, string.Empty);
                SharedHolder115.Invoke(addressTextBox, string.Empty);
                SharedHolder115.Invoke(cboState, string.Empty);
                SharedHolder115.Invoke(cboAction, string.Empty);
                // cboAction and cboLicenseType each get two empty-string calls and then
                // SelfInstanceHolder128, unlike the plain text boxes, which get one call.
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
                Holder033.Invoke(acquireDateInput, EmbeddedBlob.ReadInt32(20876) != 0);
                Holder033.Invoke(currentDateInput, EmbeddedBlob.ReadInt32(20880) != 0);
                SharedHolder115.Invoke(statusTextBox, string.Empty);
                SharedHolder115.Invoke(descriptionBox2, string.Empty);
                SharedHolder115.Invoke(detailsTextBox, GetRecordCountText());
                SharedHolder115.Invoke(amountTextBox, string.Empty);
                SharedHolder115.Invoke(licenseTextBox, string.Empty);
                InstanceHolder71.Invoke(checkConfirm, EmbeddedBlob.ReadInt32(20884) != 0);
                // notesTextBox and dateReceived are touched only when hasExtraField is set.
                if (hasExtraField)
                {
                    SharedHolder115.Invoke(notesTextBox, string.Empty);
                    Holder033.Invoke(dateReceived, EmbeddedBlob.ReadInt32(20888) != 0);
                }
                // The detail and entry resets run last, after the fields above have been cleared.
                ClearAcquireDetails();
                ResetEntryFields();
            }
            catch
            {
            }
        }

        /// <summary>
        /// EnableEntryControls and DisableEntryControls call the same holders on the same seven
        /// controls in the same order. They differ only in the offsets they read (20892–20916
        /// against 20920–20944), so the values applied come from the blob.
        /// </summary>
        private void EnableEntryControls()
        {
            Holder062.Invoke(errorTextBox, EmbeddedBlob.ReadInt32(20892) != 0);
            Holder062.Invoke(firearmModelTextBox, EmbeddedBlob.ReadInt32(20896) != 0);
            Holder062.Invoke(firearmSerialTextBox, EmbeddedBlob.ReadInt32(20900) != 0);
            Holder110.Invoke(cboAction, EmbeddedBlob.ReadInt32(20904) != 0);
            Holder110.Invoke(cboLicenseType, EmbeddedBlob.ReadInt32(20908) != 0);
            Holder110.Invoke(acquireDateInput, EmbeddedBlob.ReadInt32(20912) != 0);
            Holder110.Invoke(currentDateInput, EmbeddedBlob.ReadInt32(20916) != 0);
        }

        private void DisableEntryControls()
        {
            Holder062.Invoke(errorTextBox, EmbeddedBlob.ReadInt32(20920) != 0);
            Holder062.Invoke(firearmModelTextBox, EmbeddedBlob.ReadInt32(20924) != 0);
            Holder062.Invoke(firearmSerialTextBox, EmbeddedBlob.ReadInt32(20928) != 0);
            Holder110.Invoke(cboAction, EmbeddedBlob.ReadInt32(20932) != 0);
            Holder110.Invoke(cboLicenseType, EmbeddedBlob.ReadInt32(20936) != 0);
            Holder110.Invoke(acquireDateInput, EmbeddedBlob.ReadInt32(20940) != 0);
            Holder110.Invoke(currentDateInput, EmbeddedBlob.ReadInt32(20944) != 0);
        }

        private void ClearAcquireDetails()
        {
            // Two calls on comboFirearms with flags 20948 and 20956 surround its index change.
            // Holder024 between them is applied to actionCombo.
            SelfInstanceHolder070.Invoke(comboFirearms, EmbeddedBlob.ReadInt32(20948) != 0);
            SelfInstanceHolder032.Invoke(comboFirearms, EmbeddedBlob.ReadInt32(20952));
            Holder024.Invoke(actionCombo);
            SelfInstanceHolder070.Invoke(comboFirearms, EmbeddedBlob.ReadInt32(20956) != 0);
            SharedHolder115.Invoke(manufacturerBox, string.Empty);
            SharedHolder115.Invoke(barrelTextBox, string.Empty);
            // acquisitionTypeCombo gets the same flag, index, empty text and flag sequence, with
            // offsets 20960 to 20968.
            SelfInstanceHolder070.Invoke(acquisitionTypeCombo, EmbeddedBlob.ReadInt32(20960) != 0);
            SelfInstanceHolder032.Invoke(acquisitionTypeCombo, EmbeddedBlob.ReadInt32(20964));
            SharedHolder115.Invoke(acquisitionTypeCombo, string.Empty);
            SelfInstanceHolder070.Invoke(acquisitionTypeCombo, EmbeddedBlob.ReadInt32(20968) != 0);
            SharedHolder115.Invoke(dealerNameBox, string.Empty);
            SharedHolder115.Invoke(descriptionBox, string.Empty);
            SharedHolder115.Invoke(finishTextBox, string.Empty);
            SharedHolder115.Invoke(conditionTextBox, string.Empty);
            // PairHolder106 ends the reset on comboFirearms, as it ends OnSaveClick on
            // firearmCombo.
            PairHolder106.Invoke(comboFirearms);
        }
    }
}
