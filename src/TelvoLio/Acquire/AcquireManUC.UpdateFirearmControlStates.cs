/*
 * Event handlers for the acquire user control that keep a chain of combo boxes enabled and filled
 * in order, set the form's default button, and ask for confirmation before resetting the entry or
 * closing the parent form. UpdateFirearmControlStates enables and clears the combos, and
 * AddFirearmButtonClick sets which button acts as the form's default. ConfirmReset reloads the
 * data and tables, then resets the inputs. ConfirmDeleteRow closes the form, asking first when the
 * grid holds enough rows.
 */
namespace TelvoLio.Acquire
{
    using DevComponents.DotNetBar;
    using TelvoLio.Controls;
    using Singletons;
    using System;
    using System.Windows.Forms;

    public partial class AcquireManUC : UserControl
    {
        /// <summary>
        /// Each combo is enabled only when the serial-number text and every earlier combo in the
        /// chain are longer than thresholds read from EmbeddedBlob. The chain is calibreCombo,
        /// caliberComboBox, actionComboBox3, actionCombo, caliberCombo and, in edit mode,
        /// comboSeventhFirearm. The second half then blanks any combo whose predecessor is too
        /// short. Any exception stops the remaining steps and is swallowed by the empty catch, so
        /// the states already set are kept.
        /// </summary>
        private void UpdateFirearmControlStates(object sender, EventArgs e)
        {
            try
            {
                // Enablement is worked out from the texts as they stand before the blanking steps
                // further down run.
                this.makeCombo.Enabled = this.serialNumberValidator.Text.Length > EmbeddedBlob.ReadInt32(10232);
                this.calibreCombo.Enabled = this.serialNumberValidator.Text.Length > EmbeddedBlob.ReadInt32(10236);
                // When the condition holds, the ternary picks one EmbeddedBlob value and otherwise
                // the other, and Enabled is true when that value is non-zero. categoryCombo and
                // caliberComboBox use the same two tests.
                this.categoryCombo.Enabled = ((this.serialNumberValidator.Text.Length > EmbeddedBlob.ReadInt32(10240)) && (this.calibreCombo.Text.Length > EmbeddedBlob.ReadInt32(10244)) ? EmbeddedBlob.ReadInt32(10252) : EmbeddedBlob.ReadInt32(10248)) != 0;
                this.caliberComboBox.Enabled = ((this.serialNumberValidator.Text.Length > EmbeddedBlob.ReadInt32(10256)) && (this.calibreCombo.Text.Length > EmbeddedBlob.ReadInt32(10260)) ? EmbeddedBlob.ReadInt32(10268) : EmbeddedBlob.ReadInt32(10264)) != 0;
                this.actionComboBox3.Enabled = ((this.serialNumberValidator.Text.Length > EmbeddedBlob.ReadInt32(10272)) && (this.calibreCombo.Text.Length > EmbeddedBlob.ReadInt32(10276)) && (this.caliberComboBox.Text.Length > EmbeddedBlob.ReadInt32(10280)) ? EmbeddedBlob.ReadInt32(10288) : EmbeddedBlob.ReadInt32(10284)) != 0;
                this.actionCombo.Enabled = ((this.serialNumberValidator.Text.Length > EmbeddedBlob.ReadInt32(10292)) && (this.calibreCombo.Text.Length > EmbeddedBlob.ReadInt32(10296)) && (this.caliberComboBox.Text.Length > EmbeddedBlob.ReadInt32(10300)) && (this.actionComboBox3.Text.Length > EmbeddedBlob.ReadInt32(10304)) ? EmbeddedBlob.ReadInt32(10312) : EmbeddedBlob.ReadInt32(10308)) != 0;
                this.caliberCombo.Enabled = ((this.serialNumberValidator.Text.Length > EmbeddedBlob.ReadInt32(10316)) && (this.calibreCombo.Text.Length > EmbeddedBlob.ReadInt32(10320)) && (this.caliberComboBox.Text.Length > EmbeddedBlob.ReadInt32(10324)) && (this.actionComboBox3.Text.Length > EmbeddedBlob.ReadInt32(10328)) && (this.actionCombo.Text.Length > EmbeddedBlob.ReadInt32(10332)) ? EmbeddedBlob.ReadInt32(10340) : EmbeddedBlob.ReadInt32(10336)) != 0;
                // comboSeventhFirearm is enabled or cleared only in edit mode, and is left as it
                // is otherwise.
                if (this.isEditMode)
                {
                    this.comboSeventhFirearm.Enabled = ((this.serialNumberValidator.Text.Length > EmbeddedBlob.ReadInt32(10344)) && (this.calibreCombo.Text.Length > EmbeddedBlob.ReadInt32(10348)) && (this.caliberComboBox.Text.Length > EmbeddedBlob.ReadInt32(10352)) && (this.actionComboBox3.Text.Length > EmbeddedBlob.ReadInt32(10356)) && (this.actionCombo.Text.Length > EmbeddedBlob.ReadInt32(10360)) && (this.caliberCombo.Text.Length > EmbeddedBlob.ReadInt32(10364)) ? EmbeddedBlob.ReadInt32(10372) : EmbeddedBlob.ReadInt32(10368)) != 0;
                }
                // makeCombo and calibreCombo keep their text only while the serial-number text is
                // long enough.
                this.makeCombo.Text = this.serialNumberValidator.Text.Length > EmbeddedBlob.ReadInt32(10376) ? this.makeCombo.Text : string.Empty;
                this.calibreCombo.Text = this.serialNumberValidator.Text.Length > EmbeddedBlob.ReadInt32(10380) ? this.calibreCombo.Text : string.Empty;
                // From here each combo checks the combo just before it, as already updated on the
                // line above. Blanking calibreCombo therefore blanks categoryCombo and
                // caliberComboBox in the same pass, and the clearing carries on down the chain.
                // actionComboBox3 depends on caliberComboBox, not on categoryCombo.
                this.categoryCombo.Text = this.calibreCombo.Text.Length > EmbeddedBlob.ReadInt32(10384) ? this.categoryCombo.Text : string.Empty;
                this.caliberComboBox.Text = this.calibreCombo.Text.Length > EmbeddedBlob.ReadInt32(10388) ? this.caliberComboBox.Text : string.Empty;
                this.actionComboBox3.Text = this.caliberComboBox.Text.Length > EmbeddedBlob.ReadInt32(10392) ? this.actionComboBox3.Text : string.Empty;
                this.actionCombo.Text = this.actionComboBox3.Text.Length > EmbeddedBlob.ReadInt32(10396) ? this.actionCombo.Text : string.Empty;
                this.caliberCombo.Text = this.actionCombo.Text.Length > EmbeddedBlob.ReadInt32(10400) ? this.caliberCombo.Text : string.Empty;
                if (this.isEditMode)
                {
                    this.comboSeventhFirearm.Text = this.caliberCombo.Text.Length > EmbeddedBlob.ReadInt32(10404) ? this.comboSeventhFirearm.Text : string.Empty;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// If sender is not a ButtonX, the cast gives null, and the form ends up with no
        /// AcceptButton even while buttonAddFirearm is enabled.
        /// </summary>
        private void AddFirearmButtonClick(object sender, EventArgs e)
        {
            ButtonX button = sender as ButtonX;
            if (this.buttonAddFirearm.Enabled)
            {
                this.FindForm().AcceptButton = button;
            }
            else
            {
                this.FindForm().AcceptButton = null;
            }
            // Focus moves to the add button only when it is enabled and caliberCombo already has
            // text.
            if (this.buttonAddFirearm.Enabled && !string.IsNullOrEmpty(this.caliberCombo.Text))
            {
                this.buttonAddFirearm.Focus();
            }
        }

        private void ConfirmReset(object sender, EventArgs e)
        {
            // The button set, icon, default button and the answer being tested for all come from
            // EmbeddedBlob, and the texts come from ColumnNames.
            if ((int) MessageBox.Show(ColumnNames.GetString(35377), ColumnNames.GetString(35645), (MessageBoxButtons) EmbeddedBlob.ReadInt32(10408), (MessageBoxIcon) EmbeddedBlob.ReadInt32(10412), (MessageBoxDefaultButton) EmbeddedBlob.ReadInt32(10416)) == EmbeddedBlob.ReadInt32(10420))
            {
                this.LoadAcquireData();
                try
                {
                    // A failure while clearing sourceTable is ignored, so the rest of the reset
                    // still runs.
                    this.sourceTable.Rows.Clear();
                }
                catch
                {
                }
                // This takes the same call shape as the delete path, with this.recordId and flag
                // and integer arguments read from EmbeddedBlob.
                InstanceHolder108.Invoke(this.dataAccess, ColumnNames.GetString(32783), EmbeddedBlob.ReadInt32(10424) != 0, this.recordId, EmbeddedBlob.ReadInt32(10428), "", "");
                string source = DataAccessReader.Invoke(this.dataAccess, ColumnNames.GetString(32643));
                // Only an empty string, not null, is replaced by the fallback text.
                this.comboBoxSource.Text = source == string.Empty ? ColumnNames.GetString(32674) : source;
                this.textBoxDescription.Text = this.comboBoxSource.Text;
                this.EnsureAcquireDateValid();
                // Whether the details panel ends up expanded or collapsed depends on the
                // EmbeddedBlob value being non-zero.
                this.detailsExpandablePanel.Expanded = EmbeddedBlob.ReadInt32(10432) != 0;
                this.statusTextBox.Text = this.GetRecordCountText();
                this.LoadInventoryTable();
                this.LoadTransferTable();
                this.ResetInputs(EmbeddedBlob.ReadInt32(10436) != 0);
                this.firearmCombo2.Focus();
            }
        }

        private void ConfirmDeleteRow(object sender, EventArgs e)
        {
            // When the grid has no more rows than the threshold, the form closes without asking.
            if (this.acquireGrid.Rows.Count > EmbeddedBlob.ReadInt32(10440))
            {
                // If the user gives any answer other than the one tested for, nothing is called
                // and the form stays open.
                if ((int) MessageBox.Show(ColumnNames.GetString(35658), ColumnNames.GetString(35645), (MessageBoxButtons) EmbeddedBlob.ReadInt32(10444), (MessageBoxIcon) EmbeddedBlob.ReadInt32(10448), (MessageBoxDefaultButton) EmbeddedBlob.ReadInt32(10452)) == EmbeddedBlob.ReadInt32(10456))
                {
                    InstanceHolder108.Invoke(this.dataAccess, ColumnNames.GetString(32783), EmbeddedBlob.ReadInt32(10460) != 0, this.recordId, EmbeddedBlob.ReadInt32(10464), "", "");
                    this.ParentForm.Close();
                }
            }
            else
            {
                this.ParentForm.Close();
            }
        }
    }
}
