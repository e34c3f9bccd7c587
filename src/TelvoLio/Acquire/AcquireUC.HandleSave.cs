/*
 * Fills the acquisition details from the row selected in comboFirearms and writes them into row 0
 * of AcquireTable. Two combo states skip that save. One opens the seller import dialog, which
 * reloads the combo and selects an entry by the returned name. The other, with no selection,
 * clears the details and returns focus to the combo. The remaining handlers enable the two detail
 * panels and move focus, and OnCategoryChanged shows a desktop alert only on every other
 * qualifying call.
 */
using DevComponents.DotNetBar.Controls;
using DevComponents.Editors;
using DevComponents.Editors.DateTimeAdv;
using TelvoLio.Controls;
using System;
using System.Windows.Forms;
using Singletons;

namespace TelvoLio.Acquire
{
    public partial class AcquireUC : UserControl
    {
        #region Methods

        private void HandleSave(object sender, EventArgs e)
        {
            // When the combo shows the text stored under key 35020, the details are cleared and
            // ImportSeller runs instead of a save, so no row is read here.
            if (comboFirearms.Text == ColumnNames.Get(35020)) { ClearAcquireDetails(); ImportSeller(); return; }

            if (comboFirearms.SelectedIndex == -1) { ClearAcquireDetails(); _ = comboFirearms.Focus(); return; }

            // Every field reads the same row, so SelectedIndex must point at a valid row of
            // ComboDataDT; an index of -1 returns above without a save.
            finishTextBox.Text = comboFirearms.ComboDataDT.Rows[comboFirearms.SelectedIndex][ColumnNames.Get(17258)].ToString();
            manufacturerBox.Text = comboFirearms.ComboDataDT.Rows[comboFirearms.SelectedIndex][ColumnNames.Get(1253)].ToString();
            descriptionBox.Text = comboFirearms.ComboDataDT.Rows[comboFirearms.SelectedIndex][ColumnNames.Get(1262)].ToString();
            dealerNameBox.Text = comboFirearms.ComboDataDT.Rows[comboFirearms.SelectedIndex][ColumnNames.Get(39740)].ToString();
            barrelTextBox.Text = comboFirearms.ComboDataDT.Rows[comboFirearms.SelectedIndex][ColumnNames.Get(39761)].ToString();
            acquisitionTypeCombo.SelectedIndex = 0;

            // Only row 0 is written, so AcquireTable must already hold at least one row or Rows[0]
            // throws. The six columns below are reset to DBNull on every save.
            AcquireTable.Rows[0][ColumnNames.Get(24365)] = dateAcquire.Value;
            AcquireTable.Rows[0][ColumnNames.Get(27838)] = comboFirearms.ComboDataDT.Rows[comboFirearms.SelectedIndex][ColumnNames.Get(39776)].ToString();
            AcquireTable.Rows[0][ColumnNames.Get(27890)] = DBNull.Value;
            AcquireTable.Rows[0][ColumnNames.Get(27861)] = DBNull.Value;
            AcquireTable.Rows[0][ColumnNames.Get(27919)] = DBNull.Value;
            AcquireTable.Rows[0][ColumnNames.Get(27942)] = DBNull.Value;
            AcquireTable.Rows[0][ColumnNames.Get(27967)] = DBNull.Value;
            AcquireTable.Rows[0][ColumnNames.Get(33699)] = DBNull.Value;
            AcquireTable.Rows[0][ColumnNames.Get(33720)] = actionComboBox2.Text.Trim();
            AcquireTable.Rows[0][ColumnNames.Get(33743)] = acquireId;
            // AcceptChanges marks the row as Unchanged, so these values no longer count as pending
            // edits for a later DataAdapter update.
            AcquireTable.AcceptChanges();
            allowEntry = true;
            _ = acquisitionTypeCombo.Focus();
        }

        private void ImportSeller()
        {
            // The combo stays disabled while the modal dialog is open and is enabled again only
            // after it has been reloaded.
            comboFirearms.Enabled = false;
            string text = string.Empty;
            ImportSellerDialog importSellerDialog = new ImportSellerDialog();
            try
            {
                _ = importSellerDialog.ShowDialog();
                // The name is read inside the try, before the finally disposes the dialog.
                text = importSellerDialog.textBoxName.Text;
            }
            finally
            {
                if (importSellerDialog != null)
                {
                    ((IDisposable)importSellerDialog).Dispose();
                }
            }
            comboFirearms.ReloadCombo();
            comboFirearms.Enabled = true;
            // The value from getCompanyID becomes the selected index, and a result of -1 leaves
            // the combo with no selection.
            comboFirearms.SelectedIndex = FSUtilities.getCompanyID(comboFirearms, text);
            if (comboFirearms.SelectedIndex == -1)
            {
                ClearAcquireDetails();
                _ = comboFirearms.Focus();
            }
        }

        private void OnAcquisitionTypeChanged(object sender, EventArgs e)
        {
            // An empty acquisition type moves focus to conditionTextBox and leaves both panels as
            // they were.
            if (!FSUtilities.txtHasText(acquisitionTypeCombo.Text))
            {
                _ = conditionTextBox.Focus();
                return;
            }
            detailsPanel.Enabled = true;
            panelDetails.Enabled = true;
        }

        private void OnConfirmedChanged(object sender, EventArgs e)
        {
            // Both branches enable the same two panels. Only an empty condition text also moves
            // focus to serialNumberValidator.
            if (!FSUtilities.txtHasText(conditionTextBox.Text))
            {
                detailsPanel.Enabled = true;
                panelDetails.Enabled = true;
                _ = serialNumberValidator.Focus();
                return;
            }
            detailsPanel.Enabled = true;
            panelDetails.Enabled = true;
        }

        private void OnCategoryChanged(object sender, EventArgs e)
        {
            string text = GetFocusedControlText();
            // This check runs before isLoading, so these two focused controls suppress the handler
            // even outside loading.
            if (text == "Model" || text == "SKU") { return; }

            if (isLoading) { return; }
            if (!FSUtilities.txtHasText(acquisitionTypeCombo.Text))
            {
                acquisitionTypeCombo.SelectedIndex = 0;
                return;
            }
            // alertStage makes the alert alternate: a shown alert sets it to 2, the next call
            // resets it to 0 and returns, and the call after that shows again. For example, three
            // calls in a row give alert, skip, alert.
            if (alertStage == 2) { alertStage = 0; return; }
            detailsPanel.Enabled = true;
            panelDetails.Enabled = true;
            _ = acquisitionTypeCombo.Focus();
            // Each alert adds 20 to alertSequence, so 3 alerts give 60.
            alertSequence += 20L;
            Animations.ColorFadeBlue(ColumnNames.Get(39863), alertSequence, 150, 50, DevComponents.DotNetBar.Controls.eDesktopAlertColor.Yellow, DevComponents.DotNetBar.Controls.eAlertPosition.Right).Show();
            alertStage = 2;
        }

        #endregion Methods
    }
}
