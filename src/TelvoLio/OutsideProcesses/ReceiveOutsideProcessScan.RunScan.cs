/*
 * Event handlers for a form that keeps three tables: processTable and resultTable, which are
 * addressed by the same row index, and exportTable, which is reloaded from dataService and shown
 * in resultGrid. RunScan compares a date column in processTable with dateInput. It asks before
 * removing the matching rows from both tables, cancelling their record IDs and refreshing the
 * grid, count label and export button. If the user declines, it restores the previous date kept in
 * lastKeyword. OnResultCellClick does the same removal for one clicked row, ToggleRowSelection
 * writes one value into every process row, and ConfirmClose guards closing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DataAccess;

namespace TelvoLio.OutsideProcesses
{
    public partial class ReceiveOutsideProcessScan : OfficeForm
    {
        /// <summary>
        /// Closes at once unless exportTable holds more rows than a configured threshold; then it
        /// closes only if the dialog's result, compared as an int, equals another configured value.
        /// </summary>
        private void ConfirmClose(object sender, EventArgs e)
        {
            if (exportTable.Rows.Count > ConfigValues.GetInt(9036))
            {
                if ((int)MessageBox.Show(ResourceStrings.Get(49437), ResourceStrings.Get(49643), (MessageBoxButtons)ConfigValues.GetInt(9040), (MessageBoxIcon)ConfigValues.GetInt(9044), 
                    (MessageBoxDefaultButton)ConfigValues.GetInt(9048)) == ConfigValues.GetInt(9052))
                {
                    Close();
                }
            }
            else
            {
                Close();
            }
        }

        private void RunScan(object sender, EventArgs e)
        {
            // With nothing exported there is nothing to remove, so the method only records the
            // current date in lastKeyword, which the decline path restores later.
            if (exportTable.Rows.Count == 0)
            {
                lastKeyword = dateInput.Value.ToString();
            }
            else
            {
                var indexes = new StringBuilder();
                var items = new StringBuilder();
                var recordIds = new List<int>();
                
                // flag records whether the first index has been written, so the separator goes
                // only between indexes; for example, matches at rows 2 and 5 give "2", the
                // separator, then "5".
                int flag = ConfigValues.GetInt(9056);
                for (int i = ConfigValues.GetInt(9060); 
                     i < processTable.Rows.Count; 
                     i += ConfigValues.GetInt(9068))
                {
                    if (Convert.ToDateTime(processTable.Rows[i][ResourceStrings.Get(20740)]) == dateInput.Value)
                    {
                        if (flag == 0)
                        {
                            indexes.Append(i);
                            flag += ConfigValues.GetInt(9064);
                        }
                        else
                        {
                            indexes.Append(ResourceStrings.Get(49656)).Append(i);
                        }

                        // The record ID is read from resultTable at the same index as the matching
                        // processTable row, so the two tables must stay row-aligned or this reads
                        // the wrong row or throws.
                        recordIds.Add(Convert.ToInt32(resultTable.Rows[i][ResourceStrings.Get(7472)]));
                        items.AppendLine(processTable.Rows[i][ResourceStrings.Get(9692)].ToString());
                    }
                }

                // The prompt appears only when at least one row matched; otherwise control falls
                // through to update lastKeyword.
                if (!string.IsNullOrEmpty(indexes.ToString()))
                {
                    if ((int)MessageBox.Show(
                        string.Concat(ResourceStrings.Get(49659), Environment.NewLine, items.ToString()), 
                        ResourceStrings.Get(49643), (MessageBoxButtons)ConfigValues.GetInt(9072), 
                        (MessageBoxIcon)ConfigValues.GetInt(9076), (MessageBoxDefaultButton)ConfigValues.GetInt(9080)) == ConfigValues.GetInt(9084))
                    {
                        char[] separators = new char[ConfigValues.GetInt(9088)];
                        separators[ConfigValues.GetInt(9092)] = (char)ConfigValues.GetInt(9096);
                        // Splitting rebuilds the row positions collected above; each piece must
                        // parse as an int, or int.Parse below throws.
                        string[] Operations = indexes.ToString().Split(separators);
                        int index = Operations.Length;
                        // Deleting from the last collected index downward means a deletion that
                        // removes a row from the collection at once cannot shift the lower indexes
                        // still to be processed.
                        while (index > ConfigValues.GetInt(9104))
                        {
                            index -= ConfigValues.GetInt(9100);
                            processTable.Rows[int.Parse(Operations[index])].Delete();
                            resultTable.Rows[int.Parse(Operations[index])].Delete();
                        }
                        // Committing the deletions removes the rows, so later index-based access
                        // such as OnResultCellClick sees both tables realigned.
                        processTable.AcceptChanges();
                        resultTable.AcceptChanges();

                        // Each matched record is cancelled once through dataService, after the
                        // local rows are gone.
                        foreach (int recordId in recordIds)
                        {
                            dataService.CancelItem(recordId);
                        }

                        // exportTable is reloaded from the service rather than edited locally,
                        // then rebound to the grid.
                        exportTable = dataService.FillPagedTable(commandText, scanId,
                                   ConfigValues.GetInt(9108), "", "",
                                   ConfigValues.GetInt(9112) != 0);
                        resultGrid.DataSource = exportTable;
                        if (exportTable.Rows.Count > ConfigValues.GetInt(9116))
                        {
                            resultGrid.Columns[ConfigValues.GetInt(9120)].Visible = ConfigValues.GetInt(9124) != 0;
                        }
                        
                        // The label is built from the row count plus one of two suffixes,
                        // depending on whether the count equals a configured value.
                        recordCountLabel.Text = exportTable.Rows.Count == ConfigValues.GetInt(9128)
                            ? string.Concat(ResourceStrings.Get(49231), exportTable.Rows.Count, ResourceStrings.Get(49321))
                            : string.Concat(ResourceStrings.Get(49231), exportTable.Rows.Count, ResourceStrings.Get(49310));
                        exportButton.Enabled = exportTable.Rows.Count > ConfigValues.GetInt(9132);
                    }
                    else
                    {
                        // On decline nothing is deleted or cancelled; the date input reverts to
                        // the value saved in lastKeyword, which must still parse as a DateTime.
                        dateInput.Value = DateTime.Parse(lastKeyword);
                        return;
                    }

                    // After a confirmed removal, every remaining process row is stamped with the
                    // current date as text. The method returns here without updating lastKeyword.
                    foreach (DataRow row in processTable.Rows)
                    {
                        string DataMemberName = ResourceStrings.Get(13678);
                        var DefaultValue = dateInput.Value;
                        row[DataMemberName] = DefaultValue.ToString();
                    }
                    processTable.AcceptChanges();

                    return;
                }
            }
            // Reached when exportTable was empty or when no row matched the date.
            lastKeyword = dateInput.Value.ToString();
        }

        /// <summary>
        /// Unless the clicked row index equals a configured value, cancels the record at that index
        /// in resultTable and deletes the same position from processTable and resultTable. The
        /// grid's row index is applied directly to both tables, so their order must match the grid.
        /// </summary>
        private void OnResultCellClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex != ConfigValues.GetInt(9136))
            {
                dataService.CancelItem(Convert.ToInt32(resultTable.Rows[e.RowIndex][ResourceStrings.Get(7472)]));
                processTable.Rows[e.RowIndex].Delete();
                // Each table is committed right after its delete, so the next click's index refers
                // to the compacted rows.
                processTable.AcceptChanges();
                resultTable.Rows[e.RowIndex].Delete();
                resultTable.AcceptChanges();
                exportTable = dataService.FillPagedTable(commandText, scanId,
                    ConfigValues.GetInt(9140), "", "", ConfigValues.GetInt(9144) != 0);
                resultGrid.DataSource = exportTable;
                if (exportTable.Rows.Count > ConfigValues.GetInt(9148))
                {
                    resultGrid.Columns[ConfigValues.GetInt(9152)].Visible = ConfigValues.GetInt(9156) != 0;
                }
                recordCountLabel.Text = exportTable.Rows.Count == ConfigValues.GetInt(9160)
                    ? string.Concat(ResourceStrings.Get(49231), exportTable.Rows.Count, ResourceStrings.Get(49321))
                    : string.Concat(ResourceStrings.Get(49231), exportTable.Rows.Count, ResourceStrings.Get(49310));
                exportButton.Enabled = exportTable.Rows.Count > ConfigValues.GetInt(9164);
            }
        }

        /// <summary>
        /// When processTable has more rows than a configured count, writes one configured value
        /// into the same column of every row, choosing between two values by the checkbox state.
        /// </summary>
        private void ToggleRowSelection(object sender, EventArgs e)
        {
            if (processTable.Rows.Count > ConfigValues.GetInt(9168))
            {
                if (includeAllCheckBox.Checked)
                {
                    foreach (DataRow row in processTable.Rows)
                    {
                         row[ResourceStrings.Get(10029)] = ConfigValues.GetInt(9172);
                    }

                }
                else
                {
                    foreach (DataRow row in processTable.Rows)
                    {
                         row[ResourceStrings.Get(10029)] = ConfigValues.GetInt(9176);
                    }
                }
            }
        }

        /// <summary>
        /// Releases the designer's components container only on explicit disposal, then lets the
        /// base form dispose itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
    }
}
