/*
 * Reacts to selection changes in the firearms combo box. It first sets the FFL validator's vendor
 * ID from the chosen row of the combo's DataTable, or from a configured default if that lookup
 * throws. It then branches on the combo's SelectionState and Text: one branch clears the form,
 * another shows the disposition form, and a third opens the vendor dialog and reselects the
 * matching row. SaveRowState and ResetFormState share the selectedRow field, and HaltSelection is
 * toggled around every programmatic index change. ApplyQuantityLimits fills the disposition type
 * and caliber values from substrings of the notes text.
 */
using DataAccess;
using DevComponents.DotNetBar;
using TelvoLio.AssemblyAcquire;
using System;
using System.Data;
using System.Windows.Forms;

namespace TelvoLio.AssemblyDispose
{
    public partial class AssemblyDisposition : OfficeForm
    {
        /// <summary>
        /// The checkbox's own state is never read; the combo's Enabled always comes from one
        /// configured value.
        /// </summary>
        private void OnFirearmsCheckedChanged(object sender, EventArgs e)
        {
            firearmsComboBox.Enabled = ConfigValues.GetInt(46092) != 0;
        }

        private void OnFirearmsSelectionChanged(object sender, EventArgs e)
        {
            // The selection events are held (HaltSelection, as the refresh in RefreshFirearmControls does) while this window moves the index itself; Enabled would let SaveRowState re-enter this handler.
            firearmsComboBox.HaltSelection = ConfigValues.GetInt(46096) != 0;
            // combo is null when sender is not a ComboBoxFirearms; it is only passed on to
            // ShowDispositionForm and SelectVendorFromDialog.
            ComboBoxFirearms combo = sender as ComboBoxFirearms;
            try
            {
                // Any failure falls through to the catch: Data not being a DataTable, an index
                // outside Rows (such as -1), or a column value that Convert.ToInt32 cannot turn
                // into an int (DBNull included).
                DataRow reasonRow = ((DataTable)firearmsComboBox.Data).Rows[firearmsComboBox.SelectedIndex];
                textBoxFFLValidator.VendorID = Convert.ToInt32(reasonRow[ResourceStrings.GetString(7472)]);
            }
            catch
            {
                textBoxFFLValidator.VendorID = ConfigValues.GetInt(46100);
            }
            textBoxFFLValidator.SkipValidation = ConfigValues.GetInt(46104) != 0;
            // The branches are tried in order and each returns; when none matches, SkipValidation
            // is set once more from a different configured value.
            if ((firearmsComboBox.SelectionState == ConfigValues.GetInt(46108))
                && firearmsComboBox.Text == string.Empty)
            {
                    ClearFormFields();
                    ApplyQuantityLimits();
                    return;
            }
            // Text equal to the resource string is kept out of this branch so that it can reach
            // the vendor-dialog branch below.
            if ((firearmsComboBox.SelectionState == ConfigValues.GetInt(46112))
                && firearmsComboBox.Text != ResourceStrings.GetString(96763)
                && firearmsComboBox.Text != string.Empty)
            {
                ShowDispositionForm(combo);
                ApplyQuantityLimits();
                inputTextBox.Focus();
                return;
            }
            if ((firearmsComboBox.SelectionState == ConfigValues.GetInt(46116))
                && firearmsComboBox.Text == ResourceStrings.GetString(96763))
            {
                SelectVendorFromDialog(combo);
                ApplyQuantityLimits();
                inputTextBox.Focus();
                return;
            }
            textBoxFFLValidator.SkipValidation = ConfigValues.GetInt(46120) != 0;
        }

        /// <summary>
        /// Unlike ResetFormState, this leaves the combo's index and text, the serial and notes
        /// boxes, the grid and the disposal form untouched. Focus ends on the combo because it is
        /// focused last.
        /// </summary>
        private void ClearFormFields()
        {
            dispositionTypeBox.Text = string.Empty;
            dispositionTypeBox.Value = string.Empty;
            dispositionTypeBox.ComboBoxItemsReset();
            textBoxFFLValidator.Text = string.Empty;
            importerBox.Text = string.Empty;
            caliberCombo.Text = string.Empty;
            caliberCombo.Value = string.Empty;
            caliberCombo.ComboBoxItemsReset();
            modelBox.Text = string.Empty;
            barrelLengthBox.Text = string.Empty;
            notesTextBox.Text = string.Empty;
            dateAcquired.Enabled = ConfigValues.GetInt(46124) != 0;
            dateAcquiredInput.Enabled = ConfigValues.GetInt(46128) != 0;
            dispositionTypeBox.Focus();
            firearmsComboBox.HaltSelection = ConfigValues.GetInt(46132) != 0;
            firearmsComboBox.Focus();
        }

        private void SelectVendorFromDialog(ComboBoxFirearms combo)
        {
            // refnum is overwritten with the dialog's FFL number text whatever DialogResult is
            // returned.
            string refnum = ResourceStrings.GetString(96774);
            int x;
            var frm = new Vendors.VendorDialog(ConfigValues.GetInt(46136) != 0, ConfigValues.GetInt(46140) != 0, ConfigValues.GetInt(46144) != 0);
            try
            {
                DialogResult res = frm.ShowDialog();
                // Read inside the try so the value is taken before the finally disposes the
                // dialog.
                refnum = frm.textBoxFFLNumber.Text;
                firearmsComboBox.HaltSelection = ConfigValues.GetInt(46148) != 0;
            }
            finally
            {
                if (frm != null)
                {
                    frm.Dispose();
                }
            }
            firearmsComboBox.HaltSelection = ConfigValues.GetInt(46152) != 0;
            // The combo is refreshed before the search so the lookup runs against its current
            // Data.
            firearmsComboBox.RefreshAndSelect();
            // x is incremented before each comparison, so at the break it equals the base plus one
            // step for each row checked, the matched row included.
            x = ConfigValues.GetInt(46156);
            bool found = false;
            foreach (DataRow row in ((DataTable)firearmsComboBox.Data).Rows)
            {
                x += ConfigValues.GetInt(46160);
                if (row[ResourceStrings.GetString(15753)].ToString() == refnum)
                {
                    found = true;
                    break;
                }
            }
            // With no match, the index stays wherever RefreshAndSelect left it, and SaveRowState
            // still runs.
            if (found)
            {
                firearmsComboBox.SelectedIndex = x;
            }
            SaveRowState();
            firearmsComboBox.HaltSelection = ConfigValues.GetInt(46164) != 0;
            firearmGrid.Enabled = ConfigValues.GetInt(46168) != 0;
            // ApplyDisposalRows runs only above a configured threshold; ShowDispositionForm
            // applies the same check.
            if (DisposalStatus > ConfigValues.GetInt(46172))
            {
                ApplyDisposalRows();
            }
        }

        /// <summary>
        /// The row is saved and restored before BindValidator, so binding sees the reselected index
        /// on a freshly reset form.
        /// </summary>
        private void ShowDispositionForm(ComboBoxFirearms combo)
        {
            SaveRowState();
            BindValidator(combo);
            firearmsComboBox.HaltSelection = ConfigValues.GetInt(46176) != 0;
            firearmGrid.Enabled = ConfigValues.GetInt(46180) != 0;
            if (DisposalStatus > ConfigValues.GetInt(46184))
            {
                ApplyDisposalRows();
            }
        }

        private void ApplyQuantityLimits()
        {
            // Substring throws when start plus length exceeds the text length. Text shorter than
            // the configured minimum changes neither value.
            if (notesTextBox.Text.Length >= ConfigValues.GetInt(46188))
            {
                // ComboBoxItemsReset follows each Value assignment, as it does in ClearFormFields.
                dispositionTypeBox.Value = notesTextBox.Text.Substring(ConfigValues.GetInt(46192), ConfigValues.GetInt(46196));
                dispositionTypeBox.ComboBoxItemsReset();
                caliberCombo.Value = notesTextBox.Text.Substring(ConfigValues.GetInt(46200), ConfigValues.GetInt(46204));
                caliberCombo.ComboBoxItemsReset();
            }
        }

        private void SaveRowState()
        {
            // The index is kept in a field because ResetFormState replaces it with a configured
            // index and blanks the combo text.
            selectedRow = firearmsComboBox.SelectedIndex;
            ResetFormState();
            firearmsComboBox.HaltSelection = ConfigValues.GetInt(46208) != 0;
            // The restore sits between two HaltSelection assignments, like the index change in
            // ResetFormState.
            firearmsComboBox.SelectedIndex = selectedRow;
            firearmsComboBox.HaltSelection = ConfigValues.GetInt(46212) != 0;
        }

        private void ResetFormState()
        {
            // Exceptions are swallowed, so if one line throws, the fields after it keep their old
            // values.
            try
            {
                firearmsComboBox.HaltSelection = ConfigValues.GetInt(46216) != 0;
                firearmsComboBox.SelectedIndex = ConfigValues.GetInt(46220);
                firearmsComboBox.HaltSelection = ConfigValues.GetInt(46224) != 0;
                firearmsComboBox.Text = string.Empty;
                dispositionTypeBox.Text = string.Empty;
                dispositionTypeBox.Value = string.Empty;
                dispositionTypeBox.ComboBoxItemsReset();
                textBoxFFLValidator.Text = string.Empty;
                importerBox.Text = string.Empty;
                caliberCombo.Text = string.Empty;
                caliberCombo.Value = string.Empty;
                caliberCombo.ComboBoxItemsReset();
                modelBox.Text = string.Empty;
                barrelLengthBox.Text = string.Empty;
                notesTextBox.Text = string.Empty;
                dateAcquired.Enabled = ConfigValues.GetInt(46228) != 0;
                dateAcquiredInput.Enabled = ConfigValues.GetInt(46232) != 0;
                // The serial box is refilled from GetSelectedSerial after the index change above,
                // not blanked.
                SerialNumberBox.Text = GetSelectedSerial();
                NotesBox.Text = string.Empty;
                firearmGrid.Enabled = ConfigValues.GetInt(46236) != 0;
                ClearDisposalForm();
            }
            catch
            {
            }
        }
    }
}
