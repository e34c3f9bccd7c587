/*
 * Keeps a chain of firearm combo boxes in step from one change handler. Each box is enabled only
 * while the boxes before it hold text, and boxes after an emptied one are cleared. The sender's
 * name then decides whether to reset the chain or refresh the add button. Edit mode adds
 * comboSeventhFirearm to the end of the chain.
 */
using System;
using System.Windows.Forms;

namespace TelvoLio.Acquire
{
    public partial class AcquireManUC : UserControl
    {
        #region Auto Number Controls

        /// <summary>
        /// Shared handler whose sender is taken as a ComboBoxFirearms; its Name picks the follow-up
        /// step after the enable and clear pass.
        /// </summary>
        private void UpdateFirearmControls(object sender, EventArgs e)
        {
            ComboBoxFirearms n = sender as ComboBoxFirearms;
            // Any exception from the enable and clear steps is swallowed, and the name checks
            // below still run.
            try
            {
                // Enable states are computed from the texts before anything is cleared below, so a
                // box emptied in this pass stays enabled until the next call.
                makeCombo.Enabled = serialNumberValidator.Text.Length > 0;
                calibreCombo.Enabled = serialNumberValidator.Text.Length > 0;
                categoryCombo.Enabled = serialNumberValidator.Text.Length > 0 && calibreCombo.Text.Length > 0;
                comboEighthFirearm.Enabled = serialNumberValidator.Text.Length > 0 && calibreCombo.Text.Length > 0;
                caliberComboBox.Enabled = serialNumberValidator.Text.Length > 0 && calibreCombo.Text.Length > 0;
                actionComboBox3.Enabled = serialNumberValidator.Text.Length > 0 && calibreCombo.Text.Length > 0 && caliberComboBox.Text.Length > 0;
                actionCombo.Enabled = serialNumberValidator.Text.Length > 0 && calibreCombo.Text.Length > 0 && caliberComboBox.Text.Length > 0 && actionComboBox3.Text.Length > 0;
                caliberCombo.Enabled = serialNumberValidator.Text.Length > 0 && calibreCombo.Text.Length > 0 && caliberComboBox.Text.Length > 0 && actionComboBox3.Text.Length > 0 && actionCombo.Text.Length > 0;
                if (isEditMode)
                    comboSeventhFirearm.Enabled = serialNumberValidator.Text.Length > 0 && calibreCombo.Text.Length > 0 && caliberComboBox.Text.Length > 0 && actionComboBox3.Text.Length > 0 && actionCombo.Text.Length > 0 && caliberCombo.Text.Length > 0;

                // Clearing runs top to bottom so each line sees the one above already cleared. For
                // example, an empty serial number clears calibreCombo, which then clears
                // categoryCombo and caliberComboBox, then actionComboBox3, and so on down the
                // chain.
                makeCombo.Text = serialNumberValidator.Text.Length > 0 ? makeCombo.Text : string.Empty;
                calibreCombo.Text = serialNumberValidator.Text.Length > 0 ? calibreCombo.Text : string.Empty;
                categoryCombo.Text = calibreCombo.Text.Length > 0 ? categoryCombo.Text : string.Empty;
                caliberComboBox.Text = calibreCombo.Text.Length > 0 ? caliberComboBox.Text : string.Empty;
                actionComboBox3.Text = caliberComboBox.Text.Length > 0 ? actionComboBox3.Text : string.Empty;
                actionCombo.Text = actionComboBox3.Text.Length > 0 ? actionCombo.Text : string.Empty;
                caliberCombo.Text = actionCombo.Text.Length > 0 ? caliberCombo.Text : string.Empty;
                if (isEditMode)
                    comboSeventhFirearm.Text = caliberCombo.Text.Length > 0 ? comboSeventhFirearm.Text : string.Empty;
            }
            catch { }

            string id = n.Name;

            // For the Name1 box, text that exactly matches a list entry leaves everything as is.
            // Any other text, including a partial match, resets every dependent box.
            if (id == Grp.ThermalIUF.Name1)
            {
                if (n.FindStringExact(n.Text) != -1)
                    return;

                calibreCombo.Text = string.Empty;
                categoryCombo.Text = string.Empty;
                comboEighthFirearm.Text = string.Empty;
                caliberComboBox.Text = string.Empty;
                actionComboBox3.Text = string.Empty;
                actionCombo.Text = string.Empty;
                caliberCombo.Text = string.Empty;
                comboSeventhFirearm.Text = string.Empty;
                return;
            }

            // Any sender other than Name1 or Name2 stops here.
            if (id != Grp.ThermalIUF.Name2)
                return;

            // The add button depends on these four boxes only; categoryCombo, comboEighthFirearm,
            // caliberCombo and comboSeventhFirearm are not checked.
            UpdateAddButton(!string.IsNullOrEmpty(calibreCombo.Text) && !string.IsNullOrEmpty(caliberComboBox.Text) && !string.IsNullOrEmpty(actionComboBox3.Text) && !string.IsNullOrEmpty(actionCombo.Text));
        }

        #endregion

    }
}
