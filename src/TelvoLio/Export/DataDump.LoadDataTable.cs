/*
 * Runs the steps of an export form: it sets the wizard's enabled and checked states from integers
 * read through ResourceReader, fills a DataTable into one of two grids according to the format
 * combo box and the checked radio button, and writes that table to a file as CSV. The three step
 * handlers each update the step states, reload the table and then set the busy state. The export
 * handler writes `currentTable` first and only then resets the form, because the reset empties the
 * file path. `currentTable` and `alertSequence` are the state the methods share.
 */
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using Singletons;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace TelvoLio.Export
{
    public partial class DataDump : OfficeForm
    {
        /// <summary>
        /// Configure the form for the correct state
        /// </summary>
        private void ApplyControlStates()
        {
            // If any read or assignment throws, the empty catch skips the rest, so later controls
            // keep whatever state they had before.
            try
            {
                UpdateStepStates(ResourceReader.ReadInt32(39512));
                this.statusLabel.Enabled = ResourceReader.ReadInt32(39516) != 0;
                this.filePathTextBox.Text = string.Empty;
                this.filePathTextBox.Enabled = ResourceReader.ReadInt32(39520) != 0;
                this.browseButton.Enabled = ResourceReader.ReadInt32(39524) != 0;
                this.exportButton.Enabled = ResourceReader.ReadInt32(39528) != 0;
                this.cancelButton.Enabled = ResourceReader.ReadInt32(39532) != 0;
                this.headerPanel.Enabled = ResourceReader.ReadInt32(39536) != 0;
                this.rangePanel.Enabled = ResourceReader.ReadInt32(39540) != 0;
                this.detailPanel.Enabled = ResourceReader.ReadInt32(39544) != 0;

                stepFile.Value = ResourceReader.ReadInt32(39548);
                // Swaps one interned substring of the step caption for another, leaving the rest
                // of the caption as it was.
                stepFile.Text = stepFile.Text.Replace(StringTable.ReadInternedString(125103), StringTable.ReadInternedString(125118));

                this.exportRadio.Checked = ResourceReader.ReadInt32(39552) != 0;
                this.selectedRadio.Checked = ResourceReader.ReadInt32(39556) != 0;
                this.csvRadio.Checked = ResourceReader.ReadInt32(39560) != 0;
                this.pageRadio.Checked = ResourceReader.ReadInt32(39564) != 0;
                this.headerRowRadio.Checked = ResourceReader.ReadInt32(39568) != 0;
            } catch
            {
            }
        }
        /// <summary>
        /// Handle the form when a new data choice is selected
        /// </summary>
        /// <param name="SelectedData"></param>
        private void LoadDataTable(string SelectedData)
        {
            // The branch is chosen by comparing the combo box's current text with interned
            // strings; text that matches neither only clears the existing rows.
            string choice = this.formatComboBox.Text;
            if (choice == StringTable.ReadInternedString(124744))
            {
                if (this.exportRadio.Checked)
                    LoadExportData();
                else
                    LoadExportDataFrom(Int32.Parse(this.copiesNumeric.Text));

                // This branch binds `dataGridView` and shows `selectColumn`, while the other
                // branch binds `previewGrid` and shows `includeColumn`.
                this.dataGridView.DataSource = this.currentTable;
                this.selectColumn.Visible = true;
            }
            else if (choice == StringTable.ReadInternedString(124763))
            {
                // The three radio checks are separate `if` statements rather than `else if`. When
                // more than one radio is checked, each query runs in turn, and the last one
                // decides `currentTable`.
                if (this.csvRadio.Checked)
                {
                    string SQL = StringTable.ReadInternedString(130365);
                    this.currentTable = this.database.Select(SQL, ResourceReader.ReadInt32(39576), ResourceReader.ReadInt32(39580), "",
                        "", "", ResourceReader.ReadInt32(39584) != 0);
                    this.currentTable.DefaultView.Sort = StringTable.ReadInternedString(128003);
                    // Sorting `DefaultView` only changes the view. `ToTable` copies the rows into
                    // a new table in that sorted order, so the grid and any later export see them
                    // sorted.
                    this.currentTable = this.currentTable.DefaultView.ToTable();
                    this.previewGrid.DataSource = this.currentTable;
                    this.includeColumn.Visible = true;
                }

                if (this.pageRadio.Checked)
                {
                    string SQL = StringTable.ReadInternedString(131535);
                    this.currentTable = this.database.Select(SQL, ResourceReader.ReadInt32(39592), ResourceReader.ReadInt32(39596), "",
                        "", "", ResourceReader.ReadInt32(39600) != 0);
                    this.currentTable.DefaultView.Sort = StringTable.ReadInternedString(128003);
                    this.currentTable = this.currentTable.DefaultView.ToTable();
                    this.previewGrid.DataSource = this.currentTable;
                    this.includeColumn.Visible = true;
                }

                if (this.headerRowRadio.Checked)
                {
                    string SQL = StringTable.ReadInternedString(132843);
                    this.currentTable = this.database.Select(SQL, ResourceReader.ReadInt32(39608), ResourceReader.ReadInt32(39612), "",
                        "", "", ResourceReader.ReadInt32(39616) != 0);
                    this.currentTable.DefaultView.Sort = StringTable.ReadInternedString(128003);
                    this.currentTable = this.currentTable.DefaultView.ToTable();
                    this.previewGrid.DataSource = this.currentTable;
                    this.includeColumn.Visible = true;
                }
            }
            else
            {
                this.currentTable.Rows.Clear();
            }

            // Runs after every branch, including the one that only clears rows.
            CountMatchingRows();
        }
        /// <summary>
        /// Show the selection column in the active list
        /// </summary>
        private void UpdateGridColumns()
        {
            try
            {
                // Chooses the grid by `includeSelectionOnly`; if the named column is missing, the
                // empty catch swallows the lookup failure.
                if (this.includeSelectionOnly)
                    this.previewGrid.Columns[StringTable.ReadInternedString(107219)].Visible = true;
                else
                    this.dataGridView.Columns[StringTable.ReadInternedString(107219)].Visible = true;
            }
            catch { }
        }
        private void OnExportClick2(object sender, EventArgs e)
        {
            stepFinish.Value = ResourceReader.ReadInt32(39624);
            stepFinish.Text = stepFinish.Text.Replace(StringTable.ReadInternedString(125103), StringTable.ReadInternedString(125118));

            // The `StreamWriter` creates or overwrites the file at the typed path, and `using`
            // closes it even when writing throws.
            using (StreamWriter file = new StreamWriter(filePathTextBox.Text))
            {
                WriteDataTable(this.currentTable, file);
            }
            // Resetting the controls clears `filePathTextBox`, so this call must come after the
            // file has been written.
            ApplyControlStates();

            this.formatComboBox.SelectedIndex = ResourceReader.ReadInt32(39628);
            this.currentTable.Rows.Clear();

            // The running total grows by a value read through ResourceReader and is shown in the
            // desktop alert.
            this.alertSequence += ResourceReader.ReadInt32(39632);
            new Alert("Number of exported items so far: ", this.alertSequence, ResourceReader.ReadInt32(39636), ResourceReader.ReadInt32(39640),
                                    (eDesktopAlertColor)ResourceReader.ReadInt32(39644), (eAlertPosition)ResourceReader.ReadInt32(39648)).Show();
        }
        public void WriteDataTable(DataTable sourceTable, TextWriter writer)
        {
            // Column names go out as they are, joined by commas, without the quoting that data
            // fields receive.
            List<String> headerValues = new List<string>();
            foreach (DataColumn column in sourceTable.Columns)
            {
                headerValues.Add(column.ColumnName);
            }

            writer.WriteLine(String.Join(",", headerValues.ToArray()));

            foreach (DataRow row in sourceTable.Rows)
            {
                List<String> items = new List<string>();
                // Each cell is turned into text with `ToString`. A `DBNull` cell becomes an empty
                // string, which is written as "".
                foreach (var item in row.ItemArray)
                {
                    items.Add(EscapeCsvField(item.ToString()));
                }

                writer.WriteLine(String.Join(",", items.ToArray()));
            }

            // Flushes but does not close the writer; the caller owns it and disposes it.
            writer.Flush();
        }
        private String EscapeCsvField(String value)
        {
            // Wraps every field in double quotes and doubles any quote inside, so embedded commas
            // and line breaks stay within one field. For example, a"b becomes "a""b", and 3,5
            // becomes "3,5".
            return String.Concat("\"",
            value.Replace("\"", "\"\""), "\"");
        }
        private void OnSelectTableClick(object sender, EventArgs e)
        {
            // The same step-change sequence is shared by all three handlers, which differ only in
            // the integers they read: set step states, update the export step, reload the table,
            // then set the busy state.
            UpdateStepStates(ResourceReader.ReadInt32(39660));
            stepExport.Value = ResourceReader.ReadInt32(39664);
            stepExport.Text = stepExport.Text.Replace(StringTable.ReadInternedString(125103), StringTable.ReadInternedString(125118));
            LoadDataTable(StringTable.ReadInternedString(124763));
            SetBusyState(ResourceReader.ReadInt32(39668) != 0);
        }
        private void OnFilterClick(object sender, EventArgs e)
        {
            // Identical to the table-selection handler apart from the integers read for the step
            // states, the step value and the busy flag.
            UpdateStepStates(ResourceReader.ReadInt32(39672));
            stepExport.Value = ResourceReader.ReadInt32(39676);
            stepExport.Text = stepExport.Text.Replace(StringTable.ReadInternedString(125103), StringTable.ReadInternedString(125118));
            LoadDataTable(StringTable.ReadInternedString(124763));
            SetBusyState(ResourceReader.ReadInt32(39680) != 0);
        }
        private void OnFormatSelected(object sender, EventArgs e)
        {
            // Runs when a format is chosen and reloads through `LoadDataTable`, which branches on
            // the combo box text that was just selected.
            UpdateStepStates(ResourceReader.ReadInt32(39684));
            stepExport.Value = ResourceReader.ReadInt32(39688);
            stepExport.Text = stepExport.Text.Replace(StringTable.ReadInternedString(125103), StringTable.ReadInternedString(125118));
            LoadDataTable(StringTable.ReadInternedString(124763));
            SetBusyState(ResourceReader.ReadInt32(39692) != 0);
        }
    }
}
