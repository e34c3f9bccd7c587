/*
 * Handles the acquisition control's entry-field and button events. It enables and clears the
 * firearm fields in a chain that depends on the serial number, and it sets the parent form's
 * accept button. It asks before resetting or closing the form; both paths call
 * acquisitionLog.ReleaseAssembly(assemblyId) before the current work is dropped. It also fills the
 * serial field from a sequential-numbers dialog by replacing acquireTable with the dialog's table.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DataAccess;

namespace TelvoLio.AssemblyAcquire
{
    public partial class AcquireUC : UserControl
    {
        /// <summary>
        /// Fields unlock in a chain: the first box and model need a serial, later fields also need
        /// a model, barrel also needs a finish, calibre also needs a barrel, and fifthFirearmBox
        /// needs all of these.
        /// </summary>
        private void SyncFirearmSelectorStates(object sender, EventArgs e)
        {
            try
            {
                bool hasSerial = serialNumberValidator.Text.Length > 0;

                firstFirearmBox.Enabled = hasSerial;
                modelCombo.Enabled = hasSerial;
                fifthFirearmCombo.Enabled = hasSerial && modelCombo.Text.Length > 0;
                eighthFirearmBox.Enabled = hasSerial && modelCombo.Text.Length > 0;
                finishCombo.Enabled = hasSerial && modelCombo.Text.Length > 0;
                barrelCombo.Enabled = hasSerial
                    && modelCombo.Text.Length > 0
                    && finishCombo.Text.Length > 0;
                calibreCombo.Enabled = hasSerial
                    && modelCombo.Text.Length > 0
                    && finishCombo.Text.Length > 0
                    && barrelCombo.Text.Length > 0;
                fifthFirearmBox.Enabled = hasSerial
                    && modelCombo.Text.Length > 0
                    && finishCombo.Text.Length > 0
                    && barrelCombo.Text.Length > 0
                    && calibreCombo.Text.Length > 0;

                // Clearing runs in chain order, so one empty upstream field empties everything
                // after it in a single pass. For example, an empty model clears finish, then
                // barrel (finish is now empty), then calibre, then fifthFirearmBox.
                firstFirearmBox.Text = serialNumberValidator.Text.Length > 0 ? firstFirearmBox.Text : string.Empty;
                modelCombo.Text = serialNumberValidator.Text.Length > 0 ? modelCombo.Text : string.Empty;
                fifthFirearmCombo.Text = modelCombo.Text.Length > 0 ? fifthFirearmCombo.Text : string.Empty;
                eighthFirearmBox.Text = modelCombo.Text.Length > 0 ? eighthFirearmBox.Text : string.Empty;
                finishCombo.Text = modelCombo.Text.Length > 0 ? finishCombo.Text : string.Empty;
                barrelCombo.Text = finishCombo.Text.Length > 0 ? barrelCombo.Text : string.Empty;
                calibreCombo.Text = barrelCombo.Text.Length > 0 ? calibreCombo.Text : string.Empty;
                fifthFirearmBox.Text = calibreCombo.Text.Length > 0 ? fifthFirearmBox.Text : string.Empty;
            }
            catch
            {
            }
        }

        private void AddFirearmButton_Click(object sender, EventArgs e)
        {
            // If sender is not a ButtonX, button is null, so the accept button ends up null even
            // when adding is enabled.
            ButtonX button = sender as ButtonX;
            if (buttonAddFirearm.Enabled)
            {
                ParentForm.AcceptButton = button;
            }
            else
            {
                ParentForm.AcceptButton = null;
            }

            // Focus jumps to the add button only when adding is enabled and the last field in the
            // chain already holds text.
            if (buttonAddFirearm.Enabled)
            {
                if (!string.IsNullOrEmpty(fifthFirearmBox.Text))
                {
                    buttonAddFirearm.Focus();
                }
            }
        }

        private void ConfirmAndResetForm(object sender, EventArgs e)
        {
            if (MessageBox.Show(ResourceStrings.GetString(151480), ResourceStrings.GetString(49643), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
            {
                ResetFormFields();
                // A failure while clearing rows is swallowed so the rest of the reset still runs.
                try
                {
                    acquireTable3.Rows.Clear();
                }
                catch
                {
                }

                // The current assembly is released before defaults and tables are reloaded for a
                // fresh entry.
                acquisitionLog.ReleaseAssembly(assemblyId);
                string country = acquisitionLog.GetSetting(ResourceStrings.GetString(150549));
                // An empty stored setting falls back to a resource default, and the manufacturer
                // box copies whichever country results.
                comboCountry.Text = country == string.Empty ? ResourceStrings.GetString(45817) : country;
                manufacturerBox.Text = comboCountry.Text;
                ValidateAcquireDate();
                expandableDetails.Expanded = false;
                acquiredSummaryBox.Text = GetNextAssemblyNumber();
                LoadVendorTable();
                LoadInventoryTable();
                ClearFields(true);
                comboFirearms.Focus();
            }
        }

        private void ConfirmAndCloseForm(object sender, EventArgs e)
        {
            // The prompt and release happen only when the grid has rows; with no rows the form
            // closes without calling ReleaseAssembly.
            if (assembliesGrid.RowCount > 0)
            {
                if (MessageBox.Show(ResourceStrings.GetString(151748), ResourceStrings.GetString(49643), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                {
                    acquisitionLog.ReleaseAssembly(assemblyId);
                    FindForm().Close();
                    return;
                }
            }
            else
            {
                FindForm().Close();
            }
        }

        private void AddSequentialButton_Click(object sender, EventArgs e)
        {
            // The serial field's screen position and the grid height are passed to the dialog so
            // it can be placed over the entry area.
            dragOffset = serialNumberValidator.PointToScreen(Point.Empty);
            string selectedFirearm = GetSelectedFirearm();
            using (TelvoLio.Acquire.AddSequential dialog = new TelvoLio.Acquire.AddSequential(acquireTable))
            {
                dialog.FormPoint = dragOffset;
                dialog.FormHeight = assembliesGrid.Size.Height;
                dialog.ShowDialog();
                // A cancelled dialog restores focus and reloads the vendor table, leaving
                // acquireTable unchanged.
                if (dialog.Cancelled)
                {
                    serialNumberValidator.Focus();
                    LoadVendorTable();
                    return;
                }

                // A non-empty result replaces acquireTable, marks vendor data as present and seeds
                // the serial field from the first row. An empty result falls through to the same
                // refocus and reload as a cancel.
                if (dialog.SerialNumberDT.Rows.Count > 0)
                {
                    acquireTable = dialog.SerialNumberDT;
                    hasVendorData = true;
                    ClearFields(false);
                    serialNumberValidator.Text = acquireTable.Rows[0][ResourceStrings.GetString(9692)].ToString();
                    buttonAddFirearm.Enabled = true;
                    firstFirearmBox.Focus();
                    return;
                }

                serialNumberValidator.Focus();
                LoadVendorTable();
            }
        }
    }
}
