/*
 * Handles the acquisition records behind this control. It defines the columns of acquireTable2,
 * turns that table into a PDF report, and saves the report as an NFA_Forms_Model through
 * dataAccess. It copies sourceTable rows into acquireTable and writes them through connection,
 * flags inventory rows that a lookup query matches, and rewrites acquire dates. These methods
 * share acquireTable2, acquireTable, recordId, dateAcquire and the two firearm combos, and several
 * steps need a combo selection. The grid handlers either delete the selected record and then
 * refresh the grid, buttons, status text and focus, or reload the firearm combos.
 */
using System.Data;
using System.Linq;
using TelvoLio.Utility;

namespace TelvoLio.Acquire
{
    using System;
    using System.IO;
    using System.Windows.Forms;
    using DevComponents.DotNetBar.Controls;
    using DevComponents.DotNetBar.SuperGrid;
    using TelvoLio.Core;
    using TelvoLio.Models;
    using Singletons;

    public partial class AcquireManUC : UserControl
    {
        /// <summary>
        /// Build the Acquire manager datatable and define the data columns
        /// </summary>
        private void DefineAcquireColumns()
        {
            // Define columns
            var withBlock = acquireTable2.Columns;
            // The column named by key 2219 is the int id column, and ExportAcquireReport reads it
            // from each row of acquireTable2 when it builds the notes.
            withBlock.Add(ResourceStrings.Get(2219), typeof(int));
            withBlock.Add(ResourceStrings.Get(9355), typeof(string));
            withBlock.Add(ResourceStrings.Get(17809), typeof(string));
            withBlock.Add(ResourceStrings.Get(9579), typeof(string));
            withBlock.Add(ResourceStrings.Get(9507), typeof(string));
            withBlock.Add(ResourceStrings.Get(17887), typeof(string));
            withBlock.Add(ResourceStrings.Get(17917), typeof(string));
            withBlock.Add(ResourceStrings.Get(9409), typeof(string));
        }

        private void SaveAcquisition()
        {
            // Nothing to save when the table holds too few rows
            if (acquireTable2.Rows.Count <= EmbeddedBlob.ReadInt32(11680))
            {
                return;
            }
            // The string returned by the reporter's PDF export goes straight to
            // ExportAcquireReport, so it is saved only when the row-count check above passes.
            ExportAcquireReport(acquireReporter.ExportTableToPdf(dateAcquire.Value, acquireTable2, ComposedLabel));
        }

        private void ExportAcquireReport(string reportText)
        {
            NFA_Forms_Model nfa = new NFA_Forms_Model();
            nfa.Form_Type = EmbeddedBlob.ReadInt32(11684);
            nfa.Source_Name = firearmCombo2.Text;
            nfa.Created_Date = DateTime.Now;
            nfa.Completed_Date = DateTime.Now;
            // The report text is stored compressed, not as plain text.
            nfa.Form_Display = TextCompressor.Compress(reportText);
            // The folder is a SpecialFolder enum value read from the blob, joined to a file name
            // from ResourceStrings.
            nfa.Template_Path = Path.Combine(Environment.GetFolderPath((Environment.SpecialFolder)EmbeddedBlob.ReadInt32(11688)), ResourceStrings.Get(17341));
            nfa.Status = EmbeddedBlob.ReadInt32(11692);

            string replaceText = string.Empty;
            // Appends each row's id followed by the 37419 separator, so ids 4 and 9 give "4",
            // separator, "9", separator.
            foreach (DataRow row in acquireTable2.Rows)
                replaceText = string.Concat(replaceText, row[ResourceStrings.Get(2219)].ToString(), ResourceStrings.Get(37419));
            // The start and trimmed length come from blob offsets, so they must fit inside the
            // built string or Substring throws ArgumentOutOfRangeException, as can happen when the
            // table is empty.
            nfa.Form_Notes = replaceText.Substring(EmbeddedBlob.ReadInt32(11696), replaceText.Length - EmbeddedBlob.ReadInt32(11700));

            // Person_Key is the id of the row that firearmCombo2 has selected, so the combo needs
            // a selection, because a SelectedIndex of -1 makes the row lookup throw.
            nfa.Person_Key = Convert.ToInt32(firearmCombo2.ComboDataDT.Rows[firearmCombo2.SelectedIndex][ResourceStrings.Get(2219)]);
            nfa.Form_Version = EmbeddedBlob.ReadInt32(11704);

            dataAccess.Save(nfa);
        }

        private void LoadAcquireRows()
        {
            // changed starts from a blob flag and is set again only inside the loop, when a row
            // finds a match.
            bool changed = EmbeddedBlob.ReadInt32(11708) != 0;
            DataTable inventoryTable = dataAccess.Select(ResourceStrings.Get(37422), recordId, EmbeddedBlob.ReadInt32(11712), "", "", "", EmbeddedBlob.ReadInt32(11716) != 0);
            inventoryTable.TableName = ResourceStrings.Get(33149);
            DataTable lookupTable = dataAccess.Select(ResourceStrings.Get(37529));

            // Flag every row that is found in the lookup table
            for (int i = EmbeddedBlob.ReadInt32(11720); i < inventoryTable.Rows.Count; i += EmbeddedBlob.ReadInt32(11728))
            {
                // The filter wraps the row's 9409 value between a resource prefix and a resource
                // suffix, and any non-empty result counts as a match.
                if (lookupTable.Select(string.Concat(ResourceStrings.Get(37592), inventoryTable.Rows[i][ResourceStrings.Get(9409)].ToString(), ResourceStrings.Get(34332))).Length != 0)
                {
                    inventoryTable.Rows[i][ResourceStrings.Get(33720)] = ResourceStrings.Get(37625);
                    changed = EmbeddedBlob.ReadInt32(11724) != 0;
                }
            }
            // Edits are accepted before the table is passed to SqlUpdateDataTable, in that order.
            inventoryTable.AcceptChanges();
            if (changed)
            {
                // The table is written back only when changed holds true.
                connection.SqlUpdateDataTable(inventoryTable, EmbeddedBlob.ReadInt32(11732) != 0);
            }
        }

        private void CopyAcquireRows()
        {
            foreach (DataRow sourceRow in sourceTable.Rows)
            {
                // Create an acquire datarow and populate it
                DataRow dr = acquireTable.NewRow();
                // Every new row gets the same blob value in its id column, and the source id goes
                // into a separate column.
                dr[ResourceStrings.Get(2219)] = EmbeddedBlob.ReadInt32(11736);
                dr[ResourceStrings.Get(37281)] = (int)sourceRow[ResourceStrings.Get(2219)];
                // flagSelected decides which combo's selected row supplies the id, and both
                // branches need that combo to have a selection.
                if (flagSelected)
                {
                    dr[ResourceStrings.Get(37642)] = (int)firearmCombo.ComboDataDT.Rows[firearmCombo.SelectedIndex][ResourceStrings.Get(2219)];
                }
                else
                {
                    dr[ResourceStrings.Get(37642)] = (int)firearmCombo2.ComboDataDT.Rows[firearmCombo2.SelectedIndex][ResourceStrings.Get(2219)];
                }
                dr[ResourceStrings.Get(37661)] = DateTime.Today;
                // This column is always left null for new rows.
                dr[ResourceStrings.Get(37684)] = DBNull.Value;
                dr[ResourceStrings.Get(37709)] = descriptionTextBox.Text;
                dr[ResourceStrings.Get(37720)] = dateAcquire.Value;
                dr[ResourceStrings.Get(37745)] = EmbeddedBlob.ReadInt32(11740);
                acquireTable.Rows.Add(dr);
            }
            // After the write, the rows are cleared and accepted, so acquireTable is empty for the
            // next call.
            acquireTable.AcceptChanges();

            // Save this data
            connection.SqlUpdateDataTable(acquireTable, EmbeddedBlob.ReadInt32(11744) != 0);
            acquireTable.Rows.Clear();
            acquireTable.AcceptChanges();
        }

        private void SaveAcquireRows()
        {
            string query = ResourceStrings.Get(37762);
            DataTable inventoryTable = dataAccess.Select(query, recordId, EmbeddedBlob.ReadInt32(11748), "", "", "", EmbeddedBlob.ReadInt32(11752) != 0);
            inventoryTable.AcceptChanges();
            foreach (DataRow row in inventoryTable.Rows)
            {
                // Each row passes an int, a DateTime and a string, and the direct casts throw
                // InvalidCastException if any of these fields holds DBNull.
                dataAccess.UpdateAcquireDate((int)row[ResourceStrings.Get(37281)], (DateTime)row[ResourceStrings.Get(24365)], (string)row[ResourceStrings.Get(27838)]);
            }
        }

        /// <summary>
        /// Delete the selected acquire record after confirmation
        /// </summary>
        private void OnDeleteRowClick(object sender, EventArgs e)
        {
            // Needs a selected grid row; the text is read from the grid's bound row.
            string itemText = ((DataRowView)acquireGrid.SelectedRows[EmbeddedBlob.ReadInt32(11756)].DataBoundItem).Row[ResourceStrings.Get(9409)].ToString();
            // The dialog result is compared as an int against a blob value, and the record is
            // deleted only when they are equal.
            if ((int)MessageBox.Show(string.Concat(ResourceStrings.Get(38344), itemText, ResourceStrings.Get(38455)), ResourceStrings.Get(38458), (MessageBoxButtons)EmbeddedBlob.ReadInt32(11760)) == EmbeddedBlob.ReadInt32(11764))
            {
                // The id to delete is taken from the grid's bound row, the same row whose text
                // was shown in the prompt.
                DataRowView boundItem = (DataRowView)acquireGrid.Rows[acquireGrid.SelectedRows[EmbeddedBlob.ReadInt32(11768)].Index].DataBoundItem;
                dataAccess.DeleteAcquisition(Convert.ToInt32(boundItem.Row[ResourceStrings.Get(2219)]));
                // Reloading first lets the button states and the record-count text reflect the
                // table after the deletion.
                ReloadAcquireTable();
                UpdateButtonStates();
                statusTextBox.Text = GetRecordCountText();
                serialNumberValidator.Focus();
            }
        }

        /// <summary>
        /// Reload the firearm lists
        /// </summary>
        private void OnRefreshClick(object sender, EventArgs e)
        {
            // The combos are repopulated before the button states are re-evaluated.
            PopulateFirearmCombos();
            UpdateButtonStates();
        }
    }
}
