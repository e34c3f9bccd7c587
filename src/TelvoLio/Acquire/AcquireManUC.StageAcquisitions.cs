/*
 * Copies firearm rows into the acquisitions table when the add button is clicked, once
 * CheckRequiredFields passes. It walks each row of the data source behind dataTable. For each row
 * it either raises a desktop alert or appends a new row to acquisitionsTable, filled from combo
 * selections, fixed rows of another data source and an optional confirmation dialog. After the
 * loop, acquisitionsTable is handed with connection to SingletonHolder0362. The acquire, inventory
 * and transfer tables are then reloaded, and the inputs, buttons and status text are reset.
 */
using System;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;
using Singletons;

namespace TelvoLio.Acquire
{
    public partial class AcquireManUC : UserControl
    {
        /// <summary>
        /// Nothing happens unless CheckRequiredFields returns true; the whole add, save and refresh
        /// flow sits inside that check.
        /// </summary>
        private void OnAddFirearmButtonClick(object sender, EventArgs e)
        {
            if (CheckRequiredFields())
            {
                string description = BuildFirearmDescription();

                // Two separate cursors: newRowIndex is the insert position in acquisitionsTable
                // and rowIndex the read position in dataTable, so they drift apart whenever a row
                // is skipped.
                int newRowIndex = EmbeddedBlob.ReadInt32(8852);
                int rowIndex = EmbeddedBlob.ReadInt32(8856);

                // The bound is read again on every pass from the current data source of dataTable.
                while (rowIndex < SingletonHolder120.Invoke(ComboDataSource.Invoke(dataTable)))
                {
                    // sourceValue comes from column 9409 of the current source row; it is written
                    // to the same column of the new row and shown in the alert and dialog texts.
                    var sourceValue = SelfInstanceHolder085.Invoke(SingletonHolder1412.Invoke(SharedHolder71.Invoke(ComboDataSource.Invoke(dataTable), rowIndex), ColumnNames.Get(9409)));

                    // When the dataAccess lookup on sourceValue exceeds the threshold, nothing is
                    // inserted and newRowIndex stays put, so the next appended row takes that
                    // position.
                    if (SharedHolder107.Invoke(dataAccess, sourceValue) > EmbeddedBlob.ReadInt32(8860))
                    {
                        // Already on record: show a desktop alert instead of adding the row
                        alertSequence += EmbeddedBlob.ReadInt32(8864);
                        SharedHolder12.Invoke(DefaultHolder84.Call(
                            DefaultHolder119.Call(ColumnNames.Get(33598), sourceValue, ColumnNames.Get(33627)),
                            alertSequence,
                            EmbeddedBlob.ReadInt32(8868),
                            EmbeddedBlob.ReadInt32(8872),
                            (eDesktopAlertColor)EmbeddedBlob.ReadInt32(8876),
                            (eAlertPosition)EmbeddedBlob.ReadInt32(8880)));
                    }
                    else
                    {
                        // The row must be inserted at newRowIndex before it is fetched on the next
                        // line, which reads it back from that same position.
                        Holder123.Invoke(ComboDataSource.Invoke(acquisitionsTable), SelfInstanceHolder046.Invoke(acquisitionsTable), newRowIndex);
                        var newRow = SharedHolder71.Invoke(ComboDataSource.Invoke(acquisitionsTable), newRowIndex);

                        // Captures newRow; copies the named column from row sourceRow of the data
                        // source given by SelfInstanceHolder064 into the same column of the new
                        // row.
                        void CopyFromSource(int sourceRow, int column)
                        {
                            SelfInstanceHolder134.Invoke(newRow, ColumnNames.Get(column),
                                SelfInstanceHolder085.Invoke(SingletonHolder1412.Invoke(SharedHolder71.Invoke(ComboDataSource.Invoke(SelfInstanceHolder064.Call(this)), sourceRow), ColumnNames.Get(column))));
                        }

                        // These values come from the combos, so every row appended in one click
                        // shares them; only column 9409 differs per row.
                        SelfInstanceHolder134.Invoke(newRow, ColumnNames.Get(9465), SharedHolder81.Invoke(ValidatorReader.Invoke(calibreCombo)));
                        SelfInstanceHolder134.Invoke(newRow, ColumnNames.Get(9541), SharedHolder81.Invoke(ValidatorReader.Invoke(categoryCombo)));
                        SelfInstanceHolder134.Invoke(newRow, ColumnNames.Get(33692), SharedHolder81.Invoke(ValidatorReader.Invoke(comboEighthFirearm)));
                        SelfInstanceHolder134.Invoke(newRow, ColumnNames.Get(9507), SharedHolder81.Invoke(ValidatorReader.Invoke(caliberComboBox)));
                        SelfInstanceHolder134.Invoke(newRow, ColumnNames.Get(9409), sourceValue);
                        SelfInstanceHolder134.Invoke(newRow, ColumnNames.Get(9355), ValidatorReader.Invoke(actionComboBox3));
                        SelfInstanceHolder134.Invoke(newRow, ColumnNames.Get(9579), SharedHolder81.Invoke(ValidatorReader.Invoke(actionCombo)));
                        SelfInstanceHolder134.Invoke(newRow, ColumnNames.Get(17809), SharedHolder81.Invoke(ValidatorReader.Invoke(caliberCombo)));
                        SelfInstanceHolder134.Invoke(newRow, ColumnNames.Get(19837), SingletonHolder136.Invoke(SharedHolder81.Invoke(ValidatorReader.Invoke(makeCombo))));

                        // Each source row index is read from the blob, and each call fills one
                        // target column.
                        CopyFromSource(EmbeddedBlob.ReadInt32(8884), 24365);
                        CopyFromSource(EmbeddedBlob.ReadInt32(8888), 27838);
                        CopyFromSource(EmbeddedBlob.ReadInt32(8892), 27890);
                        CopyFromSource(EmbeddedBlob.ReadInt32(8896), 27861);
                        CopyFromSource(EmbeddedBlob.ReadInt32(8900), 27919);
                        CopyFromSource(EmbeddedBlob.ReadInt32(8904), 27942);
                        CopyFromSource(EmbeddedBlob.ReadInt32(8908), 27967);
                        CopyFromSource(EmbeddedBlob.ReadInt32(8912), 33699);
                        CopyFromSource(EmbeddedBlob.ReadInt32(8916), 33720);
                        CopyFromSource(EmbeddedBlob.ReadInt32(8920), 33743);

                        // The dialog is asked only when this setting, read from a fixed row of
                        // DefaultHolder67's data source, matches and actionComboBox3 matches too;
                        // it can appear once per appended row.
                        var settingValue = SelfInstanceHolder085.Invoke(SingletonHolder1412.Invoke(SharedHolder71.Invoke(ComboDataSource.Invoke(DefaultHolder67.Call()), EmbeddedBlob.ReadInt32(8924)), ColumnNames.Get(1262)));
                        if (StringMatcher.Call(settingValue, ColumnNames.Get(33756)))
                        {
                            if (StringMatcher.Call(ValidatorReader.Invoke(actionComboBox3), ColumnNames.Get(33761)))
                            {
                                var answer = (int)DefaultHolder26.Call(
                                    DefaultHolder119.Call(ColumnNames.Get(33772), sourceValue, ColumnNames.Get(33779)),
                                    ColumnNames.Get(33842),
                                    (MessageBoxButtons)EmbeddedBlob.ReadInt32(8928),
                                    (MessageBoxIcon)EmbeddedBlob.ReadInt32(8932),
                                    (MessageBoxDefaultButton)EmbeddedBlob.ReadInt32(8936));

                                // Column 33871 is set only for the matching answer; any other
                                // answer leaves it untouched.
                                if (answer == EmbeddedBlob.ReadInt32(8940))
                                {
                                    SelfInstanceHolder134.Invoke(newRow, ColumnNames.Get(33871), ColumnNames.Get(17510));
                                }
                            }
                        }

                        // In edit mode column 33928 is always set, while the two extra copies
                        // depend on the value read from saveButton.
                        if (isEditMode)
                        {
                            if (StringMatcher.Call(ValidatorReader.Invoke(saveButton), ColumnNames.Get(33888)))
                            {
                                CopyFromSource(EmbeddedBlob.ReadInt32(8944), 29588);
                                CopyFromSource(EmbeddedBlob.ReadInt32(8948), 33909);
                            }
                            SelfInstanceHolder134.Invoke(newRow, ColumnNames.Get(33928), SharedHolder81.Invoke(ValidatorReader.Invoke(comboSeventhFirearm)));
                        }

                        // Runs only after every column of the new row has been written.
                        Holder077.Invoke(acquisitionsTable);
                        // The insert position advances only after a row is appended.
                        newRowIndex += EmbeddedBlob.ReadInt32(8952);
                    }

                    // Advances on both branches, so each source row is visited once.
                    rowIndex += EmbeddedBlob.ReadInt32(8956);
                }

                // A single call after the loop covers all rows appended in this click;
                // ReloadAcquireTable follows it.
                bool saved = SingletonHolder0362.Invoke(connection, acquisitionsTable, EmbeddedBlob.ReadInt32(8960) != 0);
                ReloadAcquireTable();
                InstanceHolder138.Invoke(acquireGrid);

                // The flag passed to ResetInputs depends on makeCombo's selected index compared
                // with a threshold from the blob.
                if (SelectedIndexReader.Invoke(makeCombo) > EmbeddedBlob.ReadInt32(8964))
                {
                    ResetInputs(EmbeddedBlob.ReadInt32(8968) != 0);
                }
                else
                {
                    ResetInputs(EmbeddedBlob.ReadInt32(8972) != 0);
                }

                Holder110.Invoke(buttonAddFirearm, EmbeddedBlob.ReadInt32(8976) != 0);
                UpdateButtonStates();

                bool validated = PairHolder106.Invoke(serialNumberValidator);
                // Refreshed after ReloadAcquireTable, so the count reflects the reloaded table.
                SharedHolder115.Invoke(statusTextBox, GetRecordCountText());

                // Inventory and transfer tables are reloaded last, after the inputs and buttons
                // are reset.
                LoadInventoryTable();
                LoadTransferTable();
            }
        }
    }
}
