/*
 * Moves values from the selected row of a firearm combo's data table into the acquire form's
 * controls. InitializeFirearmControls reloads the form while keeping the combo's selected index.
 * ApplySelectedFirearm chooses one of two fill paths from a value read off the combo it is given.
 * Both paths end in FillFirearmDetails, which fills the firearm fields and then calls
 * SaveAcquisition. Every cell read goes through ReadCell with a row index and a column name taken
 * from ColumnNames.
 */
using System;
using System.CodeDom;
using System.Data;
using System.Windows.Forms;

using TelvoLio.Controls;
using TelvoLio.Core;

using DevComponents.DotNetBar;
using DevComponents.Editors.DateTimeAdv;

using Singletons;
using TelvoLio.Utility;

namespace TelvoLio.Acquire
{
    public partial class AcquireUC : UserControl
    {
        /// <summary>
        /// Reloads the form without losing the firearm selection. The steps run between two
        /// SelfInstanceHolder070 calls on firearmCombo, each with a flag from EmbeddedBlob, so the
        /// reload happens with the first flag applied and the second is set afterwards.
        /// </summary>
        private void InitializeFirearmControls()
        {
            SelfInstanceHolder070.Invoke(firearmCombo, EmbeddedBlob.ReadInt32(19644) != 0);
            firearmId = SelectedIndexReader.Invoke(firearmCombo);
            LoadAcquireForm();
            SelfInstanceHolder032.Invoke(firearmCombo, firearmId);

            // Only when the save button's value matches a stored string does the combo also
            // receive currentFirearmNumber; otherwise the restored index alone stands.
            if (Singletons.StringMatcher.Evaluate(Singletons.ValidatorReader.Invoke(saveButton), Singletons.ColumnNames.GetString(33888)))
            {
                SharedHolder115.Invoke(firearmCombo, currentFirearmNumber);
            }

            SelfInstanceHolder070.Invoke(firearmCombo, EmbeddedBlob.ReadInt32(19648) != 0);
        }

        /// <summary>
        /// Takes the combo's ComboDataDT, row rowIndex and the named column through a fixed chain
        /// of helpers and returns the string result. Callers pass an index read from a combo, so
        /// that index must be a valid row of this table.
        /// </summary>
        private static string ReadCell(ComboBoxFirearms source, int rowIndex, string column)
        {
            return SelfInstanceHolder085.Invoke(
                SingletonHolder1412.Invoke(
                    SharedHolder71.Invoke(ComboDataSource.Invoke(source.ComboDataDT), rowIndex),
                    column));
        }

        private void ApplySelectedFirearm(ComboBoxFirearms comboBox)
        {
            // Compares the integer read from the combo with a stored value to choose a path. The
            // first path fills licence, contact and date fields and may unlock editing. The second
            // path splits one combined cell into subtype, state, address and owner.
            if ((int)SingletonHolder062.Invoke(comboBox) == EmbeddedBlob.ReadInt32(19652))
            {
                string licenseValue = SelfInstanceHolder085.Invoke(
                    SingletonHolder1412.Invoke(
                        SharedHolder71.Invoke(ComboDataSource.Invoke(DefaultHolder67.Evaluate()), EmbeddedBlob.ReadInt32(19656)),
                        Singletons.ColumnNames.GetString(1280)));

                // The row index comes from firearmCombo, not comboBox, so both combos must list
                // rows in the same order.
                SharedHolder115.Invoke(fflNumberTextBox, ReadCell(comboBox, SelectedIndexReader.Invoke(firearmCombo), Singletons.ColumnNames.GetString(32764)));
                fflNumberTextBox.tradename = Singletons.ValidatorReader.Invoke(firearmCombo);
                SharedHolder115.Invoke(emailTextBox, ReadCell(comboBox, SelectedIndexReader.Invoke(firearmCombo), Singletons.ColumnNames.GetString(17666)));

                // FillFirearmDetails ends in SaveAcquisition, so the save runs here, before the
                // two date inputs below are filled.
                FillFirearmDetails(comboBox);

                SharedHolder115.Invoke(acquireDateInput, ReadCell(comboBox, SelectedIndexReader.Invoke(firearmCombo), Singletons.ColumnNames.GetString(35160)));
                SharedHolder115.Invoke(currentDateInput, ReadCell(comboBox, SelectedIndexReader.Invoke(firearmCombo), Singletons.ColumnNames.GetString(35189)));

                // The two date checks are separate ifs, not if/else. Depending on how the two
                // comparers judge acquireDateInput against SingletonHolder015, both blocks, one
                // block or neither may run.
                if (DateComparer.Evaluate(InstanceHolder81.Invoke(acquireDateInput), SingletonHolder015.Evaluate()))
                {
                    SingletonHolder1082.Invoke(fflNumberTextBox, Holder005.Evaluate());
                    Holder036.Invoke(Holder037.Invoke(fflNumberTextBox), Holder013.Evaluate());
                    InitializeControlStates();
                    SingletonHolder0182.Invoke(fflNumberTextBox);
                    Holder110.Invoke(serialNumberValidator, EmbeddedBlob.ReadInt32(19660) != 0);
                }

                if (SelfInstanceHolder130.Evaluate(InstanceHolder81.Invoke(acquireDateInput), SingletonHolder015.Evaluate()))
                {
                    SingletonHolder1082.Invoke(fflNumberTextBox, Holder124.Evaluate());
                    Holder036.Invoke(Holder037.Invoke(fflNumberTextBox), ValidatorAlternativeSource.Evaluate());
                    // Re-applies the box's own current value, then refreshes again only when
                    // SharedHolder113 holds and the box reports FFLShort.
                    ValueEqualityChecker.Invoke(fflNumberTextBox, Singletons.ValidatorReader.Invoke(fflNumberTextBox));

                    if (SharedHolder113.Invoke(fflNumberTextBox) && fflNumberTextBox.FFLShort)
                    {
                        SingletonHolder0182.Invoke(fflNumberTextBox);
                    }

                    Holder110.Invoke(serialNumberValidator, EmbeddedBlob.ReadInt32(19664) != 0);
                }

                string enteredLicense = Singletons.ValidatorReader.Invoke(fflNumberTextBox);
                string storedKey = Holder059.Evaluate(
                    SelfInstanceHolder133.Invoke(licenseValue, EmbeddedBlob.ReadInt32(19668), EmbeddedBlob.ReadInt32(19672)),
                    InstanceHolder52.Invoke(licenseValue, EmbeddedBlob.ReadInt32(19676)));
                string enteredKey = Holder059.Evaluate(
                    SelfInstanceHolder133.Invoke(Singletons.ValidatorReader.Invoke(fflNumberTextBox), EmbeddedBlob.ReadInt32(19680), EmbeddedBlob.ReadInt32(19684)),
                    InstanceHolder52.Invoke(enteredLicense, EmbeddedBlob.ReadInt32(19688)));

                if (Singletons.StringMatcher.Evaluate(storedKey, enteredKey))
                {
                    // Editing is unlocked only when the keys match and the licence slice matches
                    // one of two stored strings. actionComboBox2 then has its index looked up and
                    // its value set to the same entry.
                    if (Singletons.StringMatcher.Evaluate(SelfInstanceHolder133.Invoke(licenseValue, EmbeddedBlob.ReadInt32(19692), EmbeddedBlob.ReadInt32(19696)), Singletons.ColumnNames.GetString(18579)) ||
                        Singletons.StringMatcher.Evaluate(SelfInstanceHolder133.Invoke(licenseValue, EmbeddedBlob.ReadInt32(19700), EmbeddedBlob.ReadInt32(19704)), Singletons.ColumnNames.GetString(18594)))
                    {
                        isEditable = EmbeddedBlob.ReadInt32(19708) != 0;
                        SelfInstanceHolder032.Invoke(actionComboBox2, SingletonHolder104.Invoke(actionComboBox2, Singletons.ColumnNames.GetString(17448)));
                        SharedHolder115.Invoke(actionComboBox2, Singletons.ColumnNames.GetString(17448));
                    }
                }
            }
            else
            {
                // The same cell is read three times. licenseTextBox gets it unless DefaultHolder99
                // flags it, in which case the box gets an empty string.
                string licenseCell = ReadCell(comboBox, SelectedIndexReader.Invoke(comboBox), Singletons.ColumnNames.GetString(2960));
                SharedHolder115.Invoke(licenseTextBox, !DefaultHolder99.Evaluate(licenseCell)
                    ? ReadCell(comboBox, SelectedIndexReader.Invoke(comboBox), Singletons.ColumnNames.GetString(2960))
                    : string.Empty);

                string combinedValue = ReadCell(comboBox, SelectedIndexReader.Invoke(comboBox), Singletons.ColumnNames.GetString(2960));
                // Only one slot of the separator array is set. Any further slots keep the default
                // char value.
                char[] separators = new char[EmbeddedBlob.ReadInt32(19712)];
                separators[EmbeddedBlob.ReadInt32(19716)] = (char)EmbeddedBlob.ReadInt32(19720);
                string[] parts = Holder119.Invoke(combinedValue, separators);

                // Subtype is filled only when the split yields more parts than the threshold;
                // otherwise cboSubtype keeps its earlier value.
                if (parts.Length > EmbeddedBlob.ReadInt32(19724))
                {
                    SharedHolder115.Invoke(cboSubtype, SharedHolder81.Invoke(parts[EmbeddedBlob.ReadInt32(19728)]));
                }

                // Unlike the subtype part, this index is not length-checked, so the combined cell
                // must split into enough parts for it.
                string addressPart = parts[EmbeddedBlob.ReadInt32(19732)];
                char[] addressSeparators = new char[EmbeddedBlob.ReadInt32(19736)];
                addressSeparators[EmbeddedBlob.ReadInt32(19740)] = (char)EmbeddedBlob.ReadInt32(19744);
                string[] fields = Holder119.Invoke(addressPart, addressSeparators);

                // With the expected field count, state, address and owner each come from their own
                // field. With any other count, the address gets a fixed string and state and owner
                // come from other fixed indexes.
                if (fields.Length == EmbeddedBlob.ReadInt32(19748))
                {
                    SharedHolder115.Invoke(cboState, SharedHolder81.Invoke(fields[EmbeddedBlob.ReadInt32(19752)]));
                    SharedHolder115.Invoke(addressTextBox, SharedHolder81.Invoke(fields[EmbeddedBlob.ReadInt32(19756)]));
                    SharedHolder115.Invoke(ownerTextBox, SharedHolder81.Invoke(fields[EmbeddedBlob.ReadInt32(19760)]));
                }
                else
                {
                    SharedHolder115.Invoke(cboState, SharedHolder81.Invoke(fields[EmbeddedBlob.ReadInt32(19764)]));
                    SharedHolder115.Invoke(addressTextBox, Singletons.ColumnNames.GetString(35222));
                    SharedHolder115.Invoke(ownerTextBox, SharedHolder81.Invoke(fields[EmbeddedBlob.ReadInt32(19768)]));
                }

                FillFirearmDetails(comboBox);
            }
        }

        /// <summary>
        /// Reads five columns from comboBox at firearmCombo's selected index and passes each
        /// through SharedHolder81 before it reaches its control. The SelfInstanceHolder070 flag set
        /// first is not reset here.
        /// </summary>
        private void FillFirearmDetails(ComboBoxFirearms comboBox)
        {
            SelfInstanceHolder070.Invoke(firearmCombo, EmbeddedBlob.ReadInt32(19772) != 0);

            SharedHolder115.Invoke(errorTextBox, SharedHolder81.Invoke(ReadCell(comboBox, SelectedIndexReader.Invoke(firearmCombo), Singletons.ColumnNames.GetString(1238))));
            SharedHolder115.Invoke(firearmModelTextBox, SharedHolder81.Invoke(ReadCell(comboBox, SelectedIndexReader.Invoke(firearmCombo), Singletons.ColumnNames.GetString(14498))));
            SharedHolder115.Invoke(firearmSerialTextBox, SharedHolder81.Invoke(ReadCell(comboBox, SelectedIndexReader.Invoke(firearmCombo), Singletons.ColumnNames.GetString(1273))));
            SharedHolder115.Invoke(cboAction, SharedHolder81.Invoke(ReadCell(comboBox, SelectedIndexReader.Invoke(firearmCombo), Singletons.ColumnNames.GetString(1253))));
            SharedHolder115.Invoke(cboLicenseType, SharedHolder81.Invoke(ReadCell(comboBox, SelectedIndexReader.Invoke(firearmCombo), Singletons.ColumnNames.GetString(1262))));

            // Every caller of this method triggers a save, including both paths of
            // ApplySelectedFirearm.
            SaveAcquisition();
        }

        /// <summary>
        /// Event handler whose only work is to return the controls to their initial state through
        /// InitializeControlStates.
        /// </summary>
        private void HandleFormReset(object sender, EventArgs e)
        {
            InitializeControlStates();
        }
    }
}
