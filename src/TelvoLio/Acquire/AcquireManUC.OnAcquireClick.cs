/*
 * Fills the acquisition form from the firearm combo's selected row and writes that selection, the
 * acquire date, the source text and recordId into the table from AcquisitionMan.GetAcquireTable,
 * then commits it with AcceptChanges. A matching sentinel text in the combo instead opens
 * ImportSellerDialog and reselects the item whose text starts with the name typed there. The other
 * handlers set detailsExpandablePanel and detailsPanel and move focus depending on whether
 * actionComboBox2 or memoTextBox hold text. A timer handler raises a desktop alert, gated by
 * alertCountdown, while actionComboBox2 stays empty. Row indices, flags and alert settings come
 * from EmbeddedBlob, and column names and texts from Singletons.ColumnNames.
 */
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.Editors.DateTimeAdv;
using TelvoLio.Controls;
using Singletons;
using System;
using System.Data;
using System.Windows.Forms;
using TelvoLio.Utility;

namespace TelvoLio.Acquire {
    public partial class AcquireManUC : UserControl {

        private void OnAcquireClick(object sender, EventArgs e) {
            // The sentinel test comes before the SelectedIndex test, so the sentinel text leads to
            // the dialog whatever SelectedIndex is.
            if (this.firearmCombo.Text == Singletons.ColumnNames.Get(35020)) {
                this.ResetAcquireFields();
                this.SelectSellerFromDialog();
                return;
            }
            if (this.firearmCombo.SelectedIndex == -1) {
                this.ResetAcquireFields();
                this.firearmCombo.Focus();
                return;
            }
            // Every field read uses the combo's SelectedIndex as a row index into ComboDataDT, so
            // the combo's items and the table's rows must stay in the same order; a SelectedIndex
            // of -1 returns above without a save.
            this.discountTextBox.Text = this.firearmCombo.ComboDataDT.Rows[this.firearmCombo.SelectedIndex]["finish"].ToString();
            this.sellerStateBox.Text = this.firearmCombo.ComboDataDT.Rows[this.firearmCombo.SelectedIndex]["caliber"].ToString();
            this.caliberBox.Text = this.firearmCombo.ComboDataDT.Rows[this.firearmCombo.SelectedIndex]["type"].ToString();
            this.modelBox.Text = this.firearmCombo.ComboDataDT.Rows[this.firearmCombo.SelectedIndex]["model"].ToString();
            this.manufacturerBox.Text = this.firearmCombo.ComboDataDT.Rows[this.firearmCombo.SelectedIndex]["mfr_name"].ToString();
            // The action combo's index comes from EmbeddedBlob, not from the selected row.
            this.actionComboBox2.SelectedIndex = EmbeddedBlob.ReadInt32(12112);

            // Each write picks its row by an EmbeddedBlob index and its column by a ColumnNames
            // entry, so the returned table must already hold those rows and columns or the indexer
            // throws.
            DataTable acquireTable = AcquisitionMan.GetAcquireTable(this);
            acquireTable.Rows[EmbeddedBlob.ReadInt32(12116)][Singletons.ColumnNames.Get(24365)] = this.dateAcquire.Value;
            acquireTable.Rows[EmbeddedBlob.ReadInt32(12120)][Singletons.ColumnNames.Get(27838)] = this.firearmCombo.ComboDataDT.Rows[this.firearmCombo.SelectedIndex][Singletons.ColumnNames.Get(39776)].ToString();
            // These six fields are set to DBNull.Value, replacing whatever they held before.
            acquireTable.Rows[EmbeddedBlob.ReadInt32(12124)][Singletons.ColumnNames.Get(27890)] = DBNull.Value;
            acquireTable.Rows[EmbeddedBlob.ReadInt32(12128)][Singletons.ColumnNames.Get(27861)] = DBNull.Value;
            acquireTable.Rows[EmbeddedBlob.ReadInt32(12132)][Singletons.ColumnNames.Get(27919)] = DBNull.Value;
            acquireTable.Rows[EmbeddedBlob.ReadInt32(12136)][Singletons.ColumnNames.Get(27942)] = DBNull.Value;
            acquireTable.Rows[EmbeddedBlob.ReadInt32(12140)][Singletons.ColumnNames.Get(27967)] = DBNull.Value;
            acquireTable.Rows[EmbeddedBlob.ReadInt32(12144)][Singletons.ColumnNames.Get(33699)] = DBNull.Value;
            acquireTable.Rows[EmbeddedBlob.ReadInt32(12148)][Singletons.ColumnNames.Get(33720)] = this.comboBoxSource.Text.Trim();
            acquireTable.Rows[EmbeddedBlob.ReadInt32(12152)][Singletons.ColumnNames.Get(33743)] = this.recordId;
            // AcceptChanges marks the rows Unchanged, so these writes no longer show as pending
            // changes to anything that checks RowState.
            acquireTable.AcceptChanges();

            this.hasSellerPanel = EmbeddedBlob.ReadInt32(12156) != 0;
            this.actionComboBox2.Focus();
        }

        private void SelectSellerFromDialog() {
            // Enabled is set from one EmbeddedBlob flag while the modal dialog is open and from
            // another after it closes.
            this.firearmCombo.Enabled = EmbeddedBlob.ReadInt32(12160) != 0;
            string configText = string.Empty;
            ImportSellerDialog importSellerDialog = new ImportSellerDialog();
            try {
                importSellerDialog.ShowDialog();
                // The name is read before the finally block disposes the dialog, and it is taken
                // whatever DialogResult the dialog closed with.
                configText = importSellerDialog.textBoxName.Text;
            }
            finally {
                importSellerDialog?.Dispose();
            }
            this.firearmCombo.Refresh();
            this.firearmCombo.Enabled = EmbeddedBlob.ReadInt32(12164) != 0;
            // FindString returns the first item whose text starts with the name, ignoring case, or
            // -1 when none does.
            this.firearmCombo.SelectedIndex = this.firearmCombo.FindString(configText);
            // When the new index equals this EmbeddedBlob value, the fields are cleared and focus
            // goes back to the combo.
            if (this.firearmCombo.SelectedIndex == EmbeddedBlob.ReadInt32(12168)) {
                this.ResetAcquireFields();
                this.firearmCombo.Focus();
            }
        }

        private void OnDealerChanged(object sender, EventArgs e) {
            // With text in actionComboBox2 only the focus moves; otherwise the two panels take
            // their state from EmbeddedBlob flags.
            if (!string.IsNullOrEmpty(this.actionComboBox2.Text)) {
                this.memoTextBox.Focus();
                return;
            }
            this.detailsExpandablePanel.Expanded = EmbeddedBlob.ReadInt32(12172) != 0;
            this.detailsPanel.Visible = EmbeddedBlob.ReadInt32(12176) != 0;
        }

        private void UpdateSellerPanels(object sender, EventArgs e) {
            // With memo text the panels take one pair of EmbeddedBlob flags and focus moves to
            // serialNumberValidator; without it they take another pair.
            if (!string.IsNullOrEmpty(this.memoTextBox.Text)) {
                this.detailsExpandablePanel.Expanded = EmbeddedBlob.ReadInt32(12180) != 0;
                this.detailsPanel.Visible = EmbeddedBlob.ReadInt32(12184) != 0;
                this.serialNumberValidator.Focus();
                return;
            }
            this.detailsExpandablePanel.Expanded = EmbeddedBlob.ReadInt32(12188) != 0;
            this.detailsPanel.Visible = EmbeddedBlob.ReadInt32(12192) != 0;
        }

        private void OnValidationTick(object sender, EventArgs e) {
            string focusedText = this.GetFocusedControlText();
            // The guards run in order: two focused-control texts, isLoading, then a non-empty
            // actionComboBox2, whose selection length is reset before returning.
            if (focusedText == Singletons.ColumnNames.Get(39797))
                return;
            if (focusedText == Singletons.ColumnNames.Get(39838))
                return;
            if (this.isLoading)
                return;
            if (!string.IsNullOrEmpty(this.actionComboBox2.Text)) {
                this.actionComboBox2.SelectionLength = EmbeddedBlob.ReadInt32(12196);
                return;
            }
            // A tick where alertCountdown equals this EmbeddedBlob value only resets the counter,
            // so alertCountdown decides on which ticks an alert is shown.
            if (this.alertCountdown == EmbeddedBlob.ReadInt32(12200)) {
                this.alertCountdown = EmbeddedBlob.ReadInt32(12204);
                return;
            }
            this.detailsExpandablePanel.Expanded = EmbeddedBlob.ReadInt32(12208) != 0;
            this.detailsPanel.Visible = EmbeddedBlob.ReadInt32(12212) != 0;
            this.actionComboBox2.Focus();
            // alertSequence grows by an EmbeddedBlob step on each shown alert and is passed with
            // the text, colour and position to InitializingDesktopAlert.
            this.alertSequence += EmbeddedBlob.ReadInt32(12216);
            AcquireConfig.InitializingDesktopAlert(Singletons.ColumnNames.Get(39863), this.alertSequence, EmbeddedBlob.ReadInt32(12220), EmbeddedBlob.ReadInt32(12224), (eDesktopAlertColor)EmbeddedBlob.ReadInt32(12228), (eAlertPosition)EmbeddedBlob.ReadInt32(12232)).Show();
            // This value is what the countdown check compares against on the next tick.
            this.alertCountdown = EmbeddedBlob.ReadInt32(12236);
        }
    }
}
