/*
 * Fills the firearm entry boxes from a selected grid row, checks that the required boxes are
 * filled, reloads the firearms grid for the current acquireId, reports its row count, and builds a
 * serial-number string from other boxes. RefreshFirearmBoxes ties these together: after filling
 * the boxes it runs a query with the row's id, LoadFirearmsGrid replaces sourceTable and the
 * grid's source, and GetRecordCountText reads that new source.
 */
namespace TelvoLio.Acquire
{
    using DevComponents.DotNetBar.Controls;
    using TelvoLio.Properties;
    using Singletons;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Windows.Forms;

    /// <summary>
    /// Acquire user control class
    /// </summary>
    public partial class AcquireUC : UserControl
    {
        /// <summary>Fills the firearm boxes from the selected grid row</summary>
        private void RefreshFirearmBoxes() {
            // Any exception silently stops the remaining steps, so the boxes may end up partly
            // filled with no message shown.
            try
            {
                // With no rows there is no selection to read, so the boxes keep their current text
                // and the add button keeps its state.
                if (this.sourceTable.Rows.Count == 0)
                {
                    return;
                }

                // The selected grid row's bound table row is used, the same row whose id is read
                // below, whatever the grid's sort order.
                DataRow selectedRow = ((DataRowView)this.firearmsGrid.SelectedRows[0].DataBoundItem).Row;
                this.serialNumberValidator.Text = selectedRow[ColumnNames.GetString(9409)].ToString();
                this.caliberComboBox.Text = selectedRow[ColumnNames.GetString(19837)].ToString();
                this.comboFirearm2.Text = selectedRow[ColumnNames.GetString(9465)].ToString();
                this.actionCombo.Text = selectedRow[ColumnNames.GetString(9541)].ToString();
                this.caliberCombo.Text = selectedRow[ColumnNames.GetString(9507)].ToString();
                this.barrelCombo.Text = selectedRow[ColumnNames.GetString(9355)].ToString();
                this.actionCombo2.Text = selectedRow[ColumnNames.GetString(9579)].ToString();
                this.actionComboBox.Text = selectedRow[ColumnNames.GetString(17809)].ToString();
                this.categoryComboBox.Text = selectedRow[ColumnNames.GetString(33928)].ToString();
                this.buttonAddFirearm.Enabled = true;

                // The id comes from the grid cell at the selected row's index. A missing or
                // non-numeric value throws, so the boxes stay filled but the query and reload
                // below are skipped.
                int firearmId = Convert.ToInt32(this.firearmsGrid.Rows[this.firearmsGrid.SelectedRows[0].Index].Cells[ColumnNames.GetString(2219)].Value.ToString());
                this.dataAccess.DoQuery(ColumnNames.GetString(36357), false, firearmId, 0, "", "");
                // Reloading replaces sourceTable and the grid source, so the count set next
                // reflects the rows after the query.
                this.LoadFirearmsGrid();
                this.detailsTextBox.Text = this.GetRecordCountText();
                this.serialNumberValidator.Focus();
            }
            catch
            {
            }
        }

        /// <summary>Checks that the required firearm boxes are filled</summary>
        /// <returns>True when the entries may be used</returns>
        private bool ValidateFirearmEntries() {
            bool result;
            List<string> stringList = new List<string>();
            // Each check compares only with an empty string, so a box holding only spaces counts
            // as filled.
            if (this.comboFirearm2.Text == string.Empty) {
                stringList.Add(ColumnNames.GetString(18700));
            }
            if (this.caliberCombo.Text == string.Empty) {
                stringList.Add(ColumnNames.GetString(18759));
            }
            if (this.barrelCombo.Text == string.Empty) {
                stringList.Add(ColumnNames.GetString(36460));
            }
            if (this.actionCombo2.Text == string.Empty) {
                stringList.Add(ColumnNames.GetString(36485));
            }
            // The category box is required only when hasExtraField is set.
            if (this.hasExtraField && this.categoryComboBox.Text == string.Empty)
            {
                stringList.Add(ColumnNames.GetString(30183));
            }

            if (stringList.Count > 0)
            {
                // Builds the list of missing fields for the alert
                string text = Resources.FirearmValidate;
                for (int i = 0; i < stringList.Count; i++)
                {
                    // For example, with caliber and barrel empty, the text becomes the resource
                    // prefix, the caliber label, a newline, the barrel label and a newline.
                    text = string.Concat(new string[]
                    {
                        text,
                        stringList[i],
                        Environment.NewLine
                    });
                }
                // The counter is raised before every alert and passed with it, so each alert gets
                // a new number.
                this.alertSequence += 1L;
                TelvoLio.AlertUserUtlity
                        .Alert(string.Concat(ColumnNames.GetString(36581), text), this.alertSequence, 0, 0, eDesktopAlertColor.Green, eAlertPosition.BottomRight);
                result = false;
            }
            else
            {
                result = true;
            }

            return result;
        }

        private void LoadFirearmsGrid() {
            string sql = ColumnNames.GetString(49670);
            // Rows are chosen by acquireId, and the returned table becomes both sourceTable and
            // the grid source, so RefreshFirearmBoxes reads this table next time.
            this.sourceTable = this.dataAccess.Select(sql, this.acquireId, 0, "", "", "", false);
            this.firearmsGrid.DataSource = this.sourceTable;
        }

        private string GetRecordCountText()
        {
            string result;
            try
            {
                // A source that is not a DataTable makes this cast throw, and the catch turns that
                // into "0", the same text as for no source.
                DataTable dataTable = (DataTable)this.firearmsGrid.DataSource;
                if (dataTable == null)
                {
                    result = "0";
                }
                else
                {
                    int num = dataTable.Rows.Count;
                    result = Convert.ToString(num);
                }
            }
            catch
            {
                result = "0";
            }
            return result;
        }

        private string BuildSerialNumber()
        {
            string result = string.Empty;
            if (this.firearmCombo.Text != string.Empty)
            {
                // A non-empty firearm box wins and is used untrimmed.
                result = this.firearmCombo.Text;
            }
            else if (string.IsNullOrEmpty(this.cboSubtype.Text))
            {
                // Otherwise state, address and owner are trimmed and joined with the same
                // separator, so A, B and C give A, separator, B, separator, C.
                result = string.Concat(new string[]
                {
                    this.cboState.Text.Trim(),
                    ColumnNames.GetString(1196),
                    this.addressTextBox.Text.Trim(),
                    ColumnNames.GetString(1196),
                    this.ownerTextBox.Text.Trim()
                });
            }
            else
            {
                // A subtype adds a different separator and the trimmed subtype. A subtype of only
                // spaces still passes the check above and adds the separator with nothing after
                // it.
                result = string.Concat(new string[]
                {
                    this.cboState.Text.Trim(),
                    ColumnNames.GetString(1196),
                    this.addressTextBox.Text.Trim(),
                    ColumnNames.GetString(1196),
                    this.ownerTextBox.Text.Trim(),
                    ColumnNames.GetString(1199),
                    this.cboSubtype.Text.Trim()
                });
            }
            return result;
        }
    }
}
