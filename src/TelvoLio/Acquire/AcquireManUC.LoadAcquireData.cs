/*
 * Event handlers for an acquisition entry control that move focus, set tooltip timing and switch
 * the form between two entry modes. LoadAcquireData uses the save button caption as its mode flag,
 * and each call flips it: the save caption leads to the edit caption and a firearm list filtered
 * by manufacturer, and any other caption leads back to the save caption and the full list. Both
 * paths reload the firearm combo and end in RefreshAcquireForm. UpdateAutoClearFlag sets
 * autoClearEnabled and ClearTextIfFlagged reads it, so the first must run before the second can
 * act.
 */
namespace TelvoLio.Acquire
{
    using TelvoLio.Controls;
    using System.Runtime.CompilerServices;
    using DevComponents.DotNetBar.SuperGrid;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Windows.Forms;
    using global::Singletons;

    public partial class AcquireManUC : UserControl
    {
        private void HandleEnterKey(object sender, KeyEventArgs e)
        {
            // Key code 13 is Enter and 10 is LineFeed, so either one moves focus to the name box.
            if ((int)e.KeyCode == 13 || (int)e.KeyCode == 10)
            {
                // Marking the key handled and suppressing the key press stops the control from
                // also processing the Enter itself.
                e.Handled = true;
                e.SuppressKeyPress = true;
                this.nameTextBox.Focus();
            }
        }

        private void ValidateAcquireDate(object sender, EventArgs e)
        {
            DateTime now = this.dateAcquire.Value;
            // The date counts as unset if its short date string equals the resource's empty-date
            // text or the picker text is empty.
            if (now.ToShortDateString().Equals(AcquireRes.AcquireUC_DateAcquire_Empty_Text) || string.IsNullOrEmpty(this.dateAcquire.Text))
            {
                this.EnsureAcquireDateValid();
            }
            // Submission runs whether or not the date had to be corrected first.
            this.SubmitAcquisition();
        }

        private void ShowHelpTooltip2(object sender, EventArgs e)
        {
            // The tooltip duration comes from EmbeddedBlob rather than a literal, and
            // HideHelpTooltip reads a different entry.
            this.superTooltip.TooltipDuration = EmbeddedBlob.ReadInt32(9332);
        }

        private void HideHelpTooltip(object sender, EventArgs e)
        {
            this.superTooltip.TooltipDuration = EmbeddedBlob.ReadInt32(9336);
        }

        private void UpdateAutoClearFlag(object sender, EventArgs e)
        {
            // The flag copies the name box's ReadOnly state at the moment this handler runs.
            this.autoClearEnabled = this.nameTextBox.ReadOnly;
        }

        private void ClearTextIfFlagged(object sender, EventArgs e)
        {
            // Despite the handler's name, nothing is cleared here; when the flag is set it only
            // moves focus to the name box.
            if (this.autoClearEnabled)
            {
                this.nameTextBox.Focus();
            }
        }

        private void ClearFirearmSelection(object sender, EventArgs e)
        {
            this.firearmCombo2.SelectedIndex = EmbeddedBlob.ReadInt32(9344);
        }

        private void RefreshAcquireForm()
        {
            // This guard stops the method from acting while isAutoFilling is set.
            if (this.isAutoFilling)
            {
                return;
            }
            // For a phone text of at least nine characters, e.g. "123456789", the first three
            // ("123") go to comboBoxCurrent and the next five ("45678") to categoryCombo2;
            // characters after the eighth are ignored.
            if (this.phoneTextBox.Text.Length >= 9)
            {
                this.comboBoxCurrent.Text = this.phoneTextBox.Text.Substring(0, 3);
                this.comboBoxCurrent.Select();
                this.categoryCombo2.Text = this.phoneTextBox.Text.Substring(3, 5);
                this.categoryCombo2.Select();
                // Firearm fields are filled only when the manual panel is enabled and an entry
                // past the first is selected.
                if (this.manualPanel.Enabled && this.firearmCombo2.SelectedIndex > 0)
                {
                    this.FillFirearmFields(this.firearmCombo2);
                }
                return;
            }
            // Text lengths from 1 to 8 take neither branch; submission happens only when both the
            // phone and firearm text are empty.
            if (this.phoneTextBox.Text.Length == 0 && this.firearmCombo2.Text.Length == 0)
            {
                this.SubmitAcquisition();
            }
        }

        private void LoadAcquireData(object sender, EventArgs e)
        {
            // This keeps the firearm text from before the list is reloaded below.
            this.cachedSelection = this.firearmCombo2.Text;
            this.firearmCombo2.DroppedDown = EmbeddedBlob.ReadInt32(9372) != 0;
            // The caption test picks the branch, and each branch writes the other caption, so the
            // next call takes the opposite path.
            if (this.saveButton.Text.Equals(AcquireRes.AcquireUC_CmdSave_Text))
            {
                this.LoadAcquireData();
                if (this.checkBoxConfirm.Checked)
                {
                    this.textBoxStatus.Text = AcquireRes.AcquireUC_Notes_Rollover_Text;
                }
                else
                {
                    this.textBoxStatus.Text = AcquireRes.AcquireUC_Notes_Default_Text;
                    this.ApplyDefaultFieldAccess();
                }
                this.textBoxDescription.Text = this.comboBoxSource.Text;
                this.detailPanel.Enabled = EmbeddedBlob.ReadInt32(9376) != 0;
                // With confirmation checked both panels are enabled, matching the rollover status
                // text set above.
                if (this.checkBoxConfirm.Checked)
                {
                    this.buttonPanel.Enabled = true;
                    this.manualPanel.Enabled = true;
                }
                else
                {
                    this.buttonPanel.Enabled = false;
                    this.manualPanel.Enabled = false;
                }
                this.firearmCombo2.ComboType = ComboTypeFirearmsEnum.OnlyAvailableByManufacturer;
                this.firearmCombo2.LoadFirearms();
                this.saveButton.Text = AcquireRes.AcquireUC_CmdSaveEdit_Text;
                // The empty catch blocks let the remaining steps run even if setting the index or
                // text on the freshly loaded list throws.
                try
                {
                    this.firearmCombo2.SelectedIndex = EmbeddedBlob.ReadInt32(9400);
                }
                catch
                {
                }
                try
                {
                    this.firearmCombo2.Text = string.Empty;
                }
                catch
                {
                }
                this.labelAmount.Enabled = EmbeddedBlob.ReadInt32(9404) != 0;
                this.descriptionTextBox.Enabled = EmbeddedBlob.ReadInt32(9408) != 0;
                this.activeLabel.Enabled = EmbeddedBlob.ReadInt32(9412) != 0;
                this.activeSwitch.Enabled = EmbeddedBlob.ReadInt32(9416) != 0;
                this.checkBoxConfirm.Enabled = EmbeddedBlob.ReadInt32(9420) != 0;
                // isEditMode selects which pair of EmbeddedBlob values sets panelSecondary and
                // addressTextBox2.
                if (this.isEditMode)
                {
                    this.panelSecondary.Enabled = EmbeddedBlob.ReadInt32(9424) != 0;
                    this.addressTextBox2.ReadOnly = EmbeddedBlob.ReadInt32(9428) != 0;
                }
                else
                {
                    this.panelSecondary.Enabled = EmbeddedBlob.ReadInt32(9432) != 0;
                    this.addressTextBox2.ReadOnly = EmbeddedBlob.ReadInt32(9436) != 0;
                }
                this.firearmCombo2.Focus();
            }
            else
            {
                this.LoadAcquireData();
                if (this.activeSwitch.Value)
                {
                    this.textBoxStatus.Text = AcquireRes.AcquireUC_Notes_DealerSale_Text;
                }
                else if (this.firearmCombo2.SelectedIndex >= 0)
                {
                    // The row at the selected index of the bound DataTable supplies the status
                    // text, taken from the column named by the FFL resource string.
                    DataRow firearm = ((DataTable)this.firearmCombo2.DataSource).Rows[this.firearmCombo2.SelectedIndex];
                    this.textBoxStatus.Text = firearm[AcquireRes.AcquireUC_Notes_FFL_Text].ToString();
                }
                this.textBoxDescription.Text = this.comboBoxSource.Text;
                this.detailPanel.Enabled = EmbeddedBlob.ReadInt32(9440) != 0;
                this.ApplyFieldAccess();
                this.manualPanel.Enabled = EmbeddedBlob.ReadInt32(9444) != 0;
                this.buttonPanel.Enabled = EmbeddedBlob.ReadInt32(9448) != 0;
                this.firearmCombo2.ComboType = ComboTypeFirearmsEnum.All;
                this.firearmCombo2.LoadFirearms();
                this.saveButton.Text = AcquireRes.AcquireUC_CmdSave_Text;
                this.labelAmount.Enabled = EmbeddedBlob.ReadInt32(9456) != 0;
                this.descriptionTextBox.Enabled = EmbeddedBlob.ReadInt32(9460) != 0;
                this.activeLabel.Enabled = EmbeddedBlob.ReadInt32(9464) != 0;
                this.activeSwitch.Enabled = EmbeddedBlob.ReadInt32(9468) != 0;
                this.checkBoxConfirm.Enabled = EmbeddedBlob.ReadInt32(9472) != 0;
                this.panelSecondary.Enabled = EmbeddedBlob.ReadInt32(9476) != 0;
                this.addressTextBox2.ReadOnly = EmbeddedBlob.ReadInt32(9480) != 0;
                try
                {
                    this.firearmCombo2.SelectedIndex = EmbeddedBlob.ReadInt32(9484);
                }
                catch
                {
                }
                try
                {
                    this.firearmCombo2.Text = string.Empty;
                }
                catch
                {
                }
                this.firearmCombo2.Focus();
            }
            // Both branches finish here, redrawing the combo and setting its drop-down state
            // before the phone-based refresh runs.
            this.firearmCombo2.Refresh();
            this.firearmCombo2.DroppedDown = EmbeddedBlob.ReadInt32(9488) != 0;
            this.RefreshAcquireForm();
        }
    }
}
