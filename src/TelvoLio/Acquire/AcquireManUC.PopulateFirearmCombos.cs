/*
 * Copies the selected acquisition row into the firearm input controls, runs a query keyed by that
 * row's id, reloads the grid from a fresh table and refreshes the record count. It also checks the
 * required firearm combos and builds a description of where the firearm came from. The sourceTable
 * field, the grid's DataSource and the alertSequence counter are shared between these methods.
 * ReloadAcquireTable must run before GetRecordCountText, because the count is read from whatever
 * table the grid is bound to at that moment.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;
using Singletons;

namespace TelvoLio.Acquire
{
    public partial class AcquireManUC : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Fills the firearm fields from the selected acquisition row, then reloads the acquisition grid.
        /// </summary>
        private void PopulateFirearmCombos()
        {
            // Any exception skips the remaining steps without a message, and controls that were
            // already filled keep their new text.
            try
            {
                // The table from the last reload is checked before the grid selection, so an empty
                // table returns early and no control changes.
                if (sourceTable.Rows.Count == 0)
                    return;

                // Uses the grid row of the first selected cell and its bound table row, the same
                // row whose id is sent below; an empty selection throws and is swallowed by the
                // catch below.
                var selectedRow = ((DataRowView)acquireGrid.Rows[acquireGrid.SelectedCells[0].RowIndex].DataBoundItem).Row;
                // A DBNull cell becomes empty text through ToString, so blank columns clear the
                // matching control instead of throwing.
                serialNumberValidator.Text = selectedRow[Singletons.ColumnNames.Get(9409)].ToString();
                makeCombo.Text = selectedRow[Singletons.ColumnNames.Get(19837)].ToString();
                calibreCombo.Text = selectedRow[Singletons.ColumnNames.Get(9465)].ToString();
                categoryCombo.Text = selectedRow[Singletons.ColumnNames.Get(9541)].ToString();
                caliberComboBox.Text = selectedRow[Singletons.ColumnNames.Get(9507)].ToString();
                actionComboBox3.Text = selectedRow[Singletons.ColumnNames.Get(9355)].ToString();
                actionCombo.Text = selectedRow[Singletons.ColumnNames.Get(9579)].ToString();
                caliberCombo.Text = selectedRow[Singletons.ColumnNames.Get(17809)].ToString();
                comboSeventhFirearm.Text = selectedRow[Singletons.ColumnNames.Get(33928)].ToString();
                // The button state comes from a stored integer, where nonzero means enabled.
                buttonAddFirearm.Enabled = EmbeddedBlob.ReadInt32(11224) != 0;
                // The id is read again from the same selected row; a value that Convert.ToInt32
                // cannot convert throws into the catch before the reload runs.
                dataAccess.DoQuery(Singletons.ColumnNames.Get(36357), EmbeddedBlob.ReadInt32(11228) != 0,
                    Convert.ToInt32(acquireGrid.Rows[acquireGrid.SelectedCells[0].RowIndex].Cells[Singletons.ColumnNames.Get(2219)].Value),
                    EmbeddedBlob.ReadInt32(11236), "", "");
                // The reload runs after the query, so the grid shows the data as it stands
                // afterwards, and sourceTable is replaced by a new table.
                ReloadAcquireTable();
                statusTextBox.Text = GetRecordCountText();
                serialNumberValidator.Focus();
            }
            catch
            {
                // ignored
            }
        }

        /// <summary>
        /// Method to validate the firearm fields and alert the user to each missing entry.
        /// </summary>
        private bool CheckRequiredFields()
        {
            // Messages are collected in check order, and the alert lists them in that order.
            var errorMessages = new List<string>();
            if (calibreCombo.Text == string.Empty)
            {
                errorMessages.Add(Singletons.ColumnNames.Get(18700));
            }

            if (caliberComboBox.Text == string.Empty)
            {
                errorMessages.Add(Singletons.ColumnNames.Get(18759));
            }

            if (actionComboBox3.Text == string.Empty)
            {
                errorMessages.Add(Singletons.ColumnNames.Get(36460));
            }

            if (actionCombo.Text == string.Empty)
            {
                errorMessages.Add(Singletons.ColumnNames.Get(36485));
            }

            // The seventh combo is required only while isEditMode is set.
            if (isEditMode && comboSeventhFirearm.Text == string.Empty)
            {
                errorMessages.Add(Singletons.ColumnNames.Get(30183));
            }

            if (errorMessages.Count > 0)
            {
                var myErrorMessage = Singletons.ColumnNames.Get(36516);
                // Each message is followed by the separator; for example, two blank fields give
                // header, m1, separator, m2, separator.
                for (var i = 0; i < errorMessages.Count; i += 1)
                {
                    myErrorMessage = string.Concat(myErrorMessage, errorMessages[i], Singletons.ColumnNames.Get(1602));
                }

                // The counter is a field that persists across calls, so each alert receives a
                // number no earlier alert used.
                alertSequence += 1;
                new AlertNotice(string.Concat(Singletons.ColumnNames.Get(36581), myErrorMessage), alertSequence,
                    EmbeddedBlob.ReadInt32(11256), EmbeddedBlob.ReadInt32(11260),
                    (eDesktopAlertColor)EmbeddedBlob.ReadInt32(11264),
                    (eAlertPosition)EmbeddedBlob.ReadInt32(11268)).Show();
                // Both outcomes come from stored integers, where nonzero means true, so those
                // values decide which result means the fields failed.
                return EmbeddedBlob.ReadInt32(11272) != 0;
            }

            return EmbeddedBlob.ReadInt32(11276) != 0;
        }

        private string GetRecordCountText()
        {
            // The same default text is returned when there is no data source and when the cast
            // throws.
            var val = Singletons.ColumnNames.Get(29771);
            try
            {
                // A direct cast throws if DataSource holds something other than a DataTable, and
                // the catch below handles that; a null source passes the cast and is caught by the
                // null check.
                var newDataTable = (DataTable)acquireGrid.DataSource;
                if (newDataTable == null)
                {
                    val = Singletons.ColumnNames.Get(29771);
                }
                else
                {
                    var count = newDataTable.Rows.Count;
                    val = count.ToString();
                }
            }
            catch
            {
                val = Singletons.ColumnNames.Get(29771);
            }

            return val;
        }

        private void ReloadAcquireTable()
        {
            var query = Singletons.ColumnNames.Get(36640);
            // The result replaces sourceTable, which is the table the early-return check in
            // PopulateFirearmCombos and GetRecordCountText then rely on.
            sourceTable = dataAccess.Select(query, recordId, EmbeddedBlob.ReadInt32(11280), "", "", "",
                EmbeddedBlob.ReadInt32(11284) != 0);
            acquireGrid.DataSource = sourceTable;
        }

        /// <summary>
        /// Builds the description of where the firearm was acquired from.
        /// </summary>
        private string BuildFirearmDescription()
        {
            var description = string.Empty;
            // A non-empty firearmCombo2 overrides every other field and is returned untrimmed.
            if (firearmCombo2.Text != string.Empty)
            {
                description = firearmCombo2.Text;
            }
            else
            {
                string text;
                // Whitespace-only action text is not empty here, so it adds a separator followed
                // by nothing. Empty dealer, address or buyer fields still keep their separators;
                // for example, dealer " A ", blank address and buyer "C" give A, separator,
                // separator, C.
                if (string.IsNullOrEmpty(actionComboBox.Text))
                {
                    text = string.Concat(
                        dealerNameTextBox.Text.Trim(),
                        Singletons.ColumnNames.Get(1196),
                        addressTextBox.Text.Trim(),
                        Singletons.ColumnNames.Get(1196),
                        buyerNameTextBox.Text.Trim());
                }
                else
                {
                    text = string.Concat(new[]
                    {
                        dealerNameTextBox.Text.Trim(),
                        Singletons.ColumnNames.Get(1196),
                        addressTextBox.Text.Trim(),
                        Singletons.ColumnNames.Get(1196),
                        buyerNameTextBox.Text.Trim(),
                        Singletons.ColumnNames.Get(1199),
                        actionComboBox.Text.Trim()
                    });
                }

                description = text;
            }

            return description;
        }
    }
}
