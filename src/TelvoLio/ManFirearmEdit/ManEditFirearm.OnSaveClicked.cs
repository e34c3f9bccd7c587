/*
 * Handles the save button: an empty notes editor stops the save, and otherwise, after field
 * validation, either every reference row is saved (when creating) or one record is saved (when
 * editing). History and note rows for successful saves are bulk-copied to the repository. For an
 * edit with no changes, the first history row is instead written back by id. A desktop alert then
 * reports the outcome, and the form is cleared and its data reloaded.
 */
using DataAccess;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using TelvoLio.ManFirearmEdit.Properties;
using TelvoLio.Utility;
using System;
using System.Windows.Forms;

namespace TelvoLio.ManFirearmEdit
{
    using Resources = TelvoLio.ManFirearmEdit.Properties.Resources;

    public partial class ManEditFirearm : OfficeForm
    {
        #region ButtonClicks

        private void OnSaveClicked(object sender, EventArgs e)
        {
            // The message starts as a prefix. Success paths append to it, while failure paths
            // replace it entirely.
            var message = Resources.M_8331;
            // Notes are required. With an empty notes editor nothing is validated or saved, the
            // user is told why, and focus moves to the notes box.
            if (Utilities.isComboBoxEditorEmpty(notesBox))
            {
                MessageBoxEx.Show(Resources.M_8361, Resources.M_8335, MessageBoxButtons.OK,
                    MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                notesBox.Focus();
                return;
            }

            if (ValidateFields())
            {
                // NoteTable is replaced on every save, so it holds only what this save adds.
                NoteTable = Repository.FillPagedTable(Resources.M_8363, 0, 0, "", "", false);
                DataTableFunctions.AddColumnToTable(NoteTable, Resources.M_8528);
                if (IsCreating)
                {
                    var added = 0;
                    // Clone copies only the schema, so the history table starts empty with the
                    // reference columns plus one extra column.
                    HistoryTable = ReferenceTable.Clone();
                    DataTableFunctions.AddColumnToTable(HistoryTable, Resources.M_82883);
                    for (var rowIndex = 0; rowIndex < ReferenceTable.Rows.Count; rowIndex++)
                    {
                        // recordId is assigned before each SaveRecord call, so the field holds the
                        // current row's id while that row is saved.
                        recordId = Convert.ToInt32(ReferenceTable.Rows[rowIndex][Resources.M_7472]);
                        if (SaveRecord(rowIndex))
                        {
                            added++;
                        }
                    }

                    // Example: three reference rows with two successful saves give prefix + "2" +
                    // suffix. With zero successes nothing is written and the failure message is
                    // shown.
                    if (added >= 1)
                    {
                        message = string.Concat(message, added.ToString(), Resources.M_82908);
                        Repository.BulkCopyTable(HistoryTable);
                        Repository.BulkCopyTable(NoteTable);
                    }
                    else
                    {
                        message = Resources.M_82947;
                    }
                }
                else
                {
                    HistoryTable = Repository.FillPagedTable(Resources.M_82976, recordId, 0, "", "", false);
                    DataTableFunctions.AddColumnToTable(HistoryTable, Resources.M_82883);
                    // Editing handles a single record, so row index 0 is passed.
                    bool saved = SaveRecord(0);
                    if (saved)
                    {
                        message = string.Concat(message, Resources.M_83067);
                    }
                    else
                    {
                        message = Resources.M_82947;
                    }

                    // As when creating, a record that was not saved writes no history or notes. With
                    // no changes, the first history row is updated in place by id instead of
                    // inserting new history and notes.
                    if (saved && !HasChanges())
                    {
                        HistoryTable.Rows[0][Resources.M_7472] = recordId;
                        HistoryTable.Rows[0][Resources.M_46983] = sourceTable.Rows[0][Resources.M_46983];
                        HistoryTable.Rows[0][Resources.M_45824] = 0;
                        // AcceptChanges marks the edited row unchanged before it is written by id.
                        HistoryTable.AcceptChanges();
                        Repository.WriteRowTextChunks(HistoryTable.Rows[0], Resources.M_7472);
                    }
                    else if (saved)
                    {
                        Repository.BulkCopyTable(HistoryTable);
                        Repository.BulkCopyTable(NoteTable);
                    }
                }

                alertSequence++;
                DesktopAlertService.Show(message, alertSequence, 0, 5, eDesktopAlertColor.Default, eAlertPosition.BottomRight);
                // This reset runs whether the saves succeeded or not.
                ClearAllFields();
                ClearTextBoxes();
                SelectedName = string.Empty;
                RefreshRecordGrid();
                AddDefaultFirearmRows();
                LoadTables();
            }
        }
        #endregion
    }
}
