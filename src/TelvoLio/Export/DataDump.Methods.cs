/*
 * Builds the form's export table and updates parts of its step display. Each loader runs a first
 * query and gives its result three new key columns. It then sets currentTable to the result of a
 * second query and merges in a third. Through RemoveDuplicateRows it drops rows that repeat or
 * leave blank one key column, then stores a sorted copy in currentTable. LoadExportDataFrom
 * differs only in splicing an id into its second and third queries. SetBusyState and
 * UpdateStepStates change control properties alone: text, visibility, enablement, symbol sizes and
 * step captions.
 */
using DevComponents.DotNetBar;
using TelvoLio.Core;
using Singletons;
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;

namespace TelvoLio.Export
{
    public partial class DataDump : OfficeForm
    {
        /// <summary>
        /// Fills currentTable with the rows of two queries, keyed and ordered by the same column
        /// names used throughout this method.
        /// </summary>
        private void LoadExportData()
        {
            string query = StringTable.ReadInternedString(125129);
            this.currentTable = SelfTypedHolder013.Invoke(database, query, 0x0, 900, string.Empty, string.Empty, string.Empty, false);

            // The three columns just added together become the primary key of the first query's
            // result.
            currentTable.PrimaryKey = new DataColumn[]
            {
                currentTable.Columns.Add(StringTable.ReadInternedString(38761)),
                currentTable.Columns.Add(StringTable.ReadInternedString(37039)),
                currentTable.Columns.Add(StringTable.ReadInternedString(53222))
            };
            query = StringTable.ReadInternedString(125959);
            this.currentTable = SelfTypedHolder013.Invoke(database, query, 0x0, 900, string.Empty, string.Empty, string.Empty, false);
            query = StringTable.ReadInternedString(126877);
            // Merge brings the third query's rows into the second query's result, so a key value
            // present in both can appear twice until the next line.
            currentTable.Merge(SelfTypedHolder013.Invoke(database, query, 0x0, 900, string.Empty, string.Empty, string.Empty, false));
            // Keeps the first row for each value of the key column and removes later repeats, so
            // the row from the second query wins over one from the third.
            this.currentTable = RemoveDuplicateRows(currentTable, StringTable.ReadInternedString(38761));
            int i = 0x0;
            // Rows whose key column is null or empty are marked for deletion; the index advances
            // by one on every pass whether or not a row was deleted.
            while (i < this.currentTable.Rows.Count)
            {
                if (string.IsNullOrEmpty(this.currentTable.Rows[i][StringTable.ReadInternedString(38761)].ToString()))
                    this.currentTable.Rows[i].Delete();
                i += 0x1;
            }
            // Commits the deletions so the deleted rows are gone before the view is sorted and
            // copied.
            currentTable.AcceptChanges();

            currentTable.DefaultView.Sort = StringTable.ReadInternedString(128003);
            // ToTable copies the view's rows in sorted order into a new table, which replaces
            // currentTable.
            this.currentTable = currentTable.DefaultView.ToTable();
        }

        private void LoadExportDataFrom(int id)
        {
            string query = StringTable.ReadInternedString(125129);
            this.currentTable = SelfTypedHolder013.Invoke(database, query, 0x0, 900, string.Empty, string.Empty, string.Empty, false);

            currentTable.PrimaryKey = new DataColumn[]
            {
                currentTable.Columns.Add(StringTable.ReadInternedString(38761)),
                currentTable.Columns.Add(StringTable.ReadInternedString(37039)),
                currentTable.Columns.Add(StringTable.ReadInternedString(53222))
            };
            // The id is written into the query text between a shared suffix and a prefix; the
            // third query below uses the same suffix with its own prefix.
            query = string.Concat(StringTable.ReadInternedString(128020), id.ToString(), StringTable.ReadInternedString(129064));
            this.currentTable = SelfTypedHolder013.Invoke(database, query, 0x0, 900, string.Empty, string.Empty, string.Empty, false);
            query = string.Concat(StringTable.ReadInternedString(129089), id.ToString(), StringTable.ReadInternedString(129064));
            currentTable.Merge(SelfTypedHolder013.Invoke(database, query, 0x0, 900, string.Empty, string.Empty, string.Empty, false));
            this.currentTable = RemoveDuplicateRows(currentTable, StringTable.ReadInternedString(38761));
            int i = 0x0;
            while (i < this.currentTable.Rows.Count)
            {
                if (string.IsNullOrEmpty(this.currentTable.Rows[i][StringTable.ReadInternedString(38761)].ToString()))
                    this.currentTable.Rows[i].Delete();
                i += 0x1;
            }
            currentTable.AcceptChanges();

            currentTable.DefaultView.Sort = StringTable.ReadInternedString(128003);
            this.currentTable = currentTable.DefaultView.ToTable();
        }

        /// <summary>
        /// Removes duplicate rows from a data table.
        /// </summary>
        public DataTable RemoveDuplicateRows(DataTable dTable, string colName)
        {
            // Only the keys of hTable matter; each distinct column value seen so far is stored
            // once with an empty string value.
            Hashtable hTable = new Hashtable();
            ArrayList duplicateList = new ArrayList();

            // Rows are collected rather than removed here, because removing from dTable.Rows
            // during this foreach would invalidate the enumerator. For key values A, B, A only the
            // third row is collected.
            foreach (DataRow drow in dTable.Rows)
                if (hTable.Contains(drow[colName]))
                    duplicateList.Add(drow);
                else
                    hTable.Add(drow[colName], string.Empty);

            // DBNull is a single instance, so all rows with a null key count as one value and only
            // the first of them stays.
            foreach (DataRow drow in duplicateList)
                dTable.Rows.Remove(drow);

            // The same table instance is modified in place and returned, not a copy.
            return dTable;
        }

        /// <summary>
        /// Clears the path box on every call, whatever the value of visible.
        /// </summary>
        private void SetBusyState(bool visible)
        {
            filePathTextBox.Text = string.Empty;
            statusLabel.Visible = visible;
            filePathTextBox.Visible = visible;
            // Both buttons take their state from SingletonHolder0212.Invoke rather than from
            // visible.
            exportButton.Enabled = SingletonHolder0212.Invoke();
            cancelButton.Enabled = SingletonHolder0212.Invoke();
        }

        /// <summary>
        /// Configures the text on the steps.
        /// </summary>
        private void UpdateStepStates(int step)
        {
            // Each case enlarges the current step's symbol to 15 and sets later steps to 10;
            // earlier steps keep their state. For step 2, stepPrint becomes 15 and stepFinish 10,
            // while stepFile and stepExport are left as they were. Every caption passes through
            // the same text replacement.
            switch (step)
            {
                case 1:
                    stepExport.SymbolSize = 15;

                    stepExport.Text = stepExport.Text.Replace(StringTable.ReadInternedString(125118), StringTable.ReadInternedString(125103));
                    stepPrint.SymbolSize = 10;

                    stepPrint.Text = stepPrint.Text.Replace(StringTable.ReadInternedString(125118), StringTable.ReadInternedString(125103));
                    stepFinish.SymbolSize = 10;

                    stepFinish.Text = stepFinish.Text.Replace(StringTable.ReadInternedString(125118), StringTable.ReadInternedString(125103));
                    break;
                case 2:
                    stepPrint.SymbolSize = 15;

                    stepPrint.Text = stepPrint.Text.Replace(StringTable.ReadInternedString(125118), StringTable.ReadInternedString(125103));
                    stepFinish.SymbolSize = 10;

                    stepFinish.Text = stepFinish.Text.Replace(StringTable.ReadInternedString(125118), StringTable.ReadInternedString(125103));
                    break;
                case 3:
                    stepFinish.SymbolSize = 15;

                    stepFinish.Text = stepFinish.Text.Replace(StringTable.ReadInternedString(125118), StringTable.ReadInternedString(125103));
                    break;
                // Any step other than 1, 2 or 3, including 0, resets the display with stepFile as
                // the current step.
                default:
                    stepFile.SymbolSize = 15;

                    stepFile.Text = stepFile.Text.Replace(StringTable.ReadInternedString(125118), StringTable.ReadInternedString(125103));
                    stepExport.SymbolSize = 10;

                    stepExport.Text = stepExport.Text.Replace(StringTable.ReadInternedString(125118), StringTable.ReadInternedString(125103));
                    stepPrint.SymbolSize = 10;

                    stepPrint.Text = stepPrint.Text.Replace(StringTable.ReadInternedString(125118), StringTable.ReadInternedString(125103));
                    stepFinish.SymbolSize = 10;

                    stepFinish.Text = stepFinish.Text.Replace(StringTable.ReadInternedString(125118), StringTable.ReadInternedString(125103));
                    break;
            }
        }
    }
}
