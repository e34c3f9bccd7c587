/*
 * Checks the grid rows for a condition that calls for a background-check comparison, then loads
 * candidate records and splits them by how closely their first name word matches the buyer name
 * typed in textBoxXFullName. Exact first-word matches are set aside in a second table, near
 * matches go to a MultiHandgunPrompt dialog where the user keeps or drops them, and far matches
 * are discarded. The kept rows are merged back and rows flagged by the validate-entry column are
 * pulled out. Buyer details are gathered once through a DispositionManual4473 dialog, and the
 * result goes to dispositionData and ADD_FOR_FIXING.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using TelvoLio.QuickBooks;
using TelvoLio.Utility;
using System.Linq;

namespace TelvoLio.Dispositions
{
    public partial class Manual4473 : UserControl
    {
        /// <summary>
        /// Does nothing unless the first grid scan sets negativeMatch. Reads and writes several
        /// control fields (tSearch, mLastRecordIDItorated, recordID, eventRecordTable and the buyer
        /// detail fields), so results depend on earlier calls on the same control.
        /// </summary>
        void SubmitManual4473Records(string fileNameUsed, string permitType, string currentTransferLocation)
        {
            // The same form-name test later picks AddOrReplace over AddOrReplaceBackgroundCheck,
            // and the flag is also passed to the table query.
            bool submit = fileNameUsed.Equals(FormNamesConstants.FORM_NAME_MANUAL_4473);

            bool negativeMatch = false;
            bool cancelled = false;

            // For the manual 4473 form, each row either continues or breaks inside the first
            // block, so the intrastate test below only runs for other form names. Example: a
            // manual 4473 row with acquire reason TRADEIN stops the scan with negativeMatch true.
            foreach (DataGridViewRow row in dataGridView1.Rows)
            {
                if (fileNameUsed.Equals(FormNamesConstants.FORM_NAME_MANUAL_4473))
                {
                    if (!DataGridViewManager.getCellValue(row, TransferPrintBatch.COLdealerAcquireReason).Equals(SharedInfo.TRADEIN)
                        && !DataGridViewManager.getCellValue(row, TransferPrintBatch.COLConditionType).Equals(SharedInfo.USED)
                        && !DataGridViewManager.getCellValue(row, TransferPrintBatch.COLConditionType).Equals(SharedInfo.USED_IN_EXCELLENT_CONDITION))
                    {
                        continue;
                    }
                    negativeMatch = true;
                    break;
                }
                if (DataGridViewManager.getCellValue(row, TransferPrintBatch.COLTransferShipMethod).Equals(SharedInfo.INTRASTATE))
                {
                    negativeMatch = true;
                    break;
                }
            }
            if (negativeMatch)
            {
                DataTable addForFixingTable = ADD_FOR_FIXING.GetAddForFixingTableBackgroundChecks(tSearch, permitType, dateTimeInputDisposition.Value, AdjustToAllowedDay(dateTimeInputDisposition.Value), submit);

                // Clone copies the schema but no rows, so rows imported later keep the same
                // columns.
                DataTable addForFixingTableFuzzy = addForFixingTable.Clone();

                for (int i = 0; i < addForFixingTable.Rows.Count; ++i)
                {
                    char[] separator = new char[] { ' ' };
                    string[] iSplit = addForFixingTable.Rows[i][StringConstants.FULLNAME].ToString().Split(separator, StringSplitOptions.RemoveEmptyEntries);
                    string[] target = textBoxXFullName.Text.Split(separator, StringSplitOptions.RemoveEmptyEntries);

                    // Rows whose first word equals the buyer's first word are moved aside here. Both
                    // arrays assume non-empty names, since index 0 throws on a blank name.
                    if (iSplit[0] == target[0])
                    {
                        addForFixingTableFuzzy.ImportRow(addForFixingTable.Rows[i]);
                        // The row is imported before Delete because a deleted row's values can no
                        // longer be read. Delete only marks the row, so indexes stay stable until
                        // AcceptChanges.
                        addForFixingTable.Rows[i].Delete();
                    }
                }

                // Purges the rows marked above so the next loop sees only rows whose first word
                // differed.
                addForFixingTable.AcceptChanges();

                // Holds one display row per near match. Values are added by position: full name,
                // edit count, rounded similarity with a percent sign, and 0.
                DataTable restricted = new DataTable(TransferSelector.TABLE_NAME);

                restricted.Columns.Add(PERSON.FirstName, typeof(string));
                restricted.Columns.Add(PERSON.LastName, typeof(string));
                restricted.Columns.Add(PERSON.AcquireDate, typeof(string));
                restricted.Columns.Add(TRANSFERSEARCHMODEL.C_TRANSFERID, typeof(int));

                Levenshtein lev = new Levenshtein();

                for (int i = 0; i < addForFixingTable.Rows.Count; ++i)
                {
                    char[] separator = new char[] { ' ' };
                    string input = addForFixingTable.Rows[i][StringConstants.FULLNAME].ToString();

                    string[] iSplit = input.Split(separator, StringSplitOptions.RemoveEmptyEntries);
                    string[] target = textBoxXFullName.Text.Split(separator, StringSplitOptions.RemoveEmptyEntries);

                    // The edit count is compared against the longer of the two first words to give
                    // a percentage.
                    int edits = lev.Compute(target[0], iSplit[0]);

                    int targetLength = Math.Max(target[0].Length, iSplit[0].Length);

                    // Example: if Compute returns 1 for two 8-letter words, similarity is (8 - 1)
                    // / 8 = 0.875, which becomes 87.5 below.
                    double similarity = (targetLength - (double)edits) / targetLength;

                    similarity = similarity * 100;

                    // A row is dropped when similarity is under 80. Example: 1 edit over 4 letters
                    // gives 75, so that row is deleted. A zero edit count always passes this test.
                    if (edits > 0 && similarity < 80)
                    {
                        addForFixingTable.Rows[i].Delete();
                    }
                    else
                    {
                        if (edits == 0)
                        {
                            addForFixingTableFuzzy.ImportRow(addForFixingTable.Rows[i]);
                            addForFixingTable.Rows[i].Delete();
                        }
                        else
                        {
                            // Floor turns 87.5 into 87, so the prompt shows 87 followed by the
                            // percent sign.
                            double roundedSimilarity = Math.Floor(similarity);
                            restricted.Rows.Add(input, edits.ToString(), roundedSimilarity.ToString() + TransferPrintBatch.PERCENT, 0);
                        }
                    }
                }
                // The deletions and imports from the loop become final only at these AcceptChanges
                // calls, so Rows.Count afterward counts surviving rows.
                lev.Dispose();
                addForFixingTable.AcceptChanges();
                addForFixingTableFuzzy.AcceptChanges();

                if (restricted.Rows.Count >= 1)
                {

                    List<Multiple_Address_Model> addresses = restricted.AsEnumerable()
                        .Select(r => new Multiple_Address_Model
                        {
                            ADDRESS_DESC = r.Field<string>(StringConstants.CSTREET1 + TransferPrintBatch.COMMA
                            + StringConstants.CSTREET2 + TransferPrintBatch.COMMA
                            + StringConstants.CCITY + TransferPrintBatch.COMMA
                            + StringConstants.CSTATE + TransferPrintBatch.COMMA
                            + StringConstants.CZIPCODE),
                            BUSINESS_NAME = r.Field<string>(StringConstants.REASON),
                            PERSON_ID = r.Field<int>(REFERENCENUMBERS.CSBNOTES),
                        }).ToList();

                    MultiHandgunPrompt bundle = new MultiHandgunPrompt(addresses, fileNameUsed);

                    try
                    {
                        DialogResult hive = bundle.ShowDialog();
                        addresses = bundle.addresses;

                        // Entry i of the list read back from the dialog is paired with row i of
                        // addForFixingTable, and each unchecked entry deletes that row. The loop
                        // runs from the end to the start.
                        for (int i = addresses.Count - 1; i >= 0; i--)
                        {
                            if (!addresses[i].checkBox.Checked)
                            {
                                addForFixingTable.Rows[i].Delete();
                            }
                        }
                    }
                    finally
                    {
                        // Runs even if ShowDialog throws, so the dialog is always disposed.
                        if (bundle != null)
                        {
                            ((IDisposable)bundle).Dispose();
                        }
                    }

                    addForFixingTable.AcceptChanges();
                }
                // Exact matches set aside earlier rejoin the main table here, after the prompt, so
                // they are never offered for unchecking.
                if (addForFixingTableFuzzy.Rows.Count >= 1)
                {
                    for (int i = 0; i < addForFixingTableFuzzy.Rows.Count; ++i)
                    {
                        addForFixingTable.ImportRow(addForFixingTableFuzzy.Rows[i]);
                    }
                    addForFixingTable.AcceptChanges();
                }
                if (addForFixingTable.Rows.Count > 0)
                {
                    bool shouldDispose = false;
                    string newChoice = string.Empty;
                    for (int j = 0; j < addForFixingTable.Rows.Count; j++)
                    {
                        // Stops at the first row whose validate-entry text equals True and keeps
                        // its search-field value. If no row matches, shouldDispose ends false and
                        // newChoice stays empty.
                        shouldDispose = addForFixingTable.Rows[j][TransferSelector.COL_VALIDATE_ENTRY].ToString().Equals(bool.TrueString);
                        if (shouldDispose)
                        {
                            newChoice = addForFixingTable.Rows[j][TransferSelector.COL_SEARCH_FIELD].ToString();
                            break;
                        }
                    }
                    // Every validate-entry row is removed, not only the first one found, so only
                    // ordinary rows reach the disposition build and AddToAddForFixing.
                    for (int i = addForFixingTable.Rows.Count - 1; i >= 0; i--)
                    {
                        if (addForFixingTable.Rows[i][TransferSelector.COL_VALIDATE_ENTRY].ToString().Equals(bool.TrueString))
                        {
                            addForFixingTable.Rows[i].Delete();
                        }
                    }
                    addForFixingTable.AcceptChanges();

                    // The details dialog appears only while the flag is false. Once set, later
                    // calls reuse the stored buyer fields, and the local cancelled stays false.
                    if (!mLastRecordIDItorated)
                    {
                        addForFixingTable.AcceptChanges();
                        using (var searchName = new DispositionManual4473())
                        {
                            searchName.ShowDialog();

                            // Any Male text other than the check mark, blank included, records
                            // FEMALE. Each ethnicity and race box likewise maps to YES only on the
                            // exact check mark.
                            sex = searchName.textBoxXMale.Text.Equals(StringConstants.CHECKED_MARK) ? StringConstants.MALE : StringConstants.FEMALE;
                            placeOfBirth = searchName.textBoxXPlaceOfBirth.Text.Trim();
                            hispanic = searchName.textBoxXHispanic.Text == StringConstants.CHECKED_MARK ? StringConstants.YES : StringConstants.NO;
                            nonHispanic = searchName.textBoxXNonHispanic.Text == StringConstants.CHECKED_MARK ? StringConstants.YES : StringConstants.NO;
                            asian = searchName.textBoxXAsian.Text == StringConstants.CHECKED_MARK ? StringConstants.YES : StringConstants.NO;
                            alaskaNative = searchName.textBoxXAlaska.Text == StringConstants.CHECKED_MARK ? StringConstants.YES : StringConstants.NO;
                            hawaiian = searchName.textBoxXHawaiin.Text == StringConstants.CHECKED_MARK ? StringConstants.YES : StringConstants.NO;
                            african = searchName.textBoxXAfrican.Text == StringConstants.CHECKED_MARK ? StringConstants.YES : StringConstants.NO;
                            white = searchName.textBoxXWhite.Text == StringConstants.CHECKED_MARK ? StringConstants.YES : StringConstants.NO;
                            idNumber = searchName.textBoxXIdNumber.Text.Trim();
                            idType = searchName.comboBoxExIDType.Text;
                            idIssuer = searchName.textBoxXIdIssue.Text;
                            this.birthDate = searchName.birthDate; // setting the birth date for later usage for reference
                            fflNotes = searchName.textBoxXFFLNotes.Text.Trim();
                            recordID = searchName.eventID;
                            cancelled = searchName.cancelled;
                            mLastRecordIDItorated = true;
                        }
                    }

                    // recordID is a field, so when the dialog is skipped, a value kept from an
                    // earlier call still reloads eventRecordTable.
                    if (recordID > 0)
                    {
                        eventRecordTable = DataQS.returnRow(tSearch, recordID);
                        historyOfSalesItorated = true;
                    }
                    // Cancelling the details dialog skips only the disposition step. The
                    // AddToAddForFixing loop below still runs.
                    if (!cancelled)
                    {
                        if (fileNameUsed.Equals(FormNamesConstants.FORM_NAME_MANUAL_4473))
                        {
                            // Both branches build the same table from the remaining rows, the
                            // flagged choice and the event record, then pass it with the current
                            // batch number.
                            dispositionData.AddOrReplace(BuildDispositionTable(currentTransferLocation, addForFixingTable, shouldDispose, newChoice, eventRecordTable), addForFixingTable, batchNumber.ToString());
                        }
                        else
                        {
                            dispositionData.AddOrReplaceBackgroundCheck(BuildDispositionTable(currentTransferLocation, addForFixingTable, shouldDispose, newChoice, eventRecordTable), addForFixingTable, batchNumber.ToString());
                        }
                    }
                    // Each surviving row's transfer ID is added once through ADD_FOR_FIXING. A
                    // non-numeric value would make Convert.ToInt32 throw.
                    for (int i = 0; i < addForFixingTable.Rows.Count; ++i)
                    {
                        ADD_FOR_FIXING.AddToAddForFixing(tSearch, Convert.ToInt32(addForFixingTable.Rows[i][TRANSFERSEARCHMODEL.C_TRANSFERID]));
                    }
                }
            }
        }
    }
}
