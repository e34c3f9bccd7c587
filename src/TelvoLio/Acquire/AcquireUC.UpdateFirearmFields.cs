/*
 * Event handlers for the acquisition control. One handler shows and clears the firearm entry boxes
 * as a chain, and one sets the form's accept button and focus for adding a firearm. A confirmed
 * reload resets the acquisition, and a confirmed removal clears the document list. The handlers
 * share the form's controls, the acquireId value and the dataAccess object. The removal and reload
 * handlers both pass detailsTextBox's current text to ClearDocumentList.
 */
using System;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace TelvoLio.Acquire
{
    public partial class AcquireUC : UserControl
    {
        #region Events

        private void UpdateFirearmFields(object sender, EventArgs e)
        {
            #region clear firearm boxes if necessary

            // only set firearm boxes visible if the boxes before them are filled out.

            try
            {
                // Each box is shown only when every box before it in the chain has text. For
                // example, with a serial number and comboFirearm2 filled but caliberCombo empty,
                // actionCombo and caliberCombo show, while barrelCombo, actionCombo2 and
                // actionComboBox stay hidden.
                caliberComboBox.Visible = serialNumberValidator.Text.Length > 0;
                comboFirearm2.Visible = serialNumberValidator.Text.Length > 0;
                actionCombo.Visible = serialNumberValidator.Text.Length > 0 && comboFirearm2.Text.Length > 0;
                caliberCombo.Visible = serialNumberValidator.Text.Length > 0 && comboFirearm2.Text.Length > 0;
                barrelCombo.Visible = serialNumberValidator.Text.Length > 0 && comboFirearm2.Text.Length > 0 && caliberCombo.Text.Length > 0;
                actionCombo2.Visible = serialNumberValidator.Text.Length > 0 && comboFirearm2.Text.Length > 0 && caliberCombo.Text.Length > 0 && barrelCombo.Text.Length > 0;
                actionComboBox.Visible = serialNumberValidator.Text.Length > 0 && comboFirearm2.Text.Length > 0 && caliberCombo.Text.Length > 0 && barrelCombo.Text.Length > 0 && actionCombo2.Text.Length > 0;

                // categoryComboBox is only changed when hasExtraField is set; otherwise its
                // visibility and text are left alone.
                if (hasExtraField)
                    categoryComboBox.Visible = serialNumberValidator.Text.Length > 0 &&
                                             comboFirearm2.Text.Length > 0 &&
                                             caliberCombo.Text.Length > 0 &&
                                             barrelCombo.Text.Length > 0 &&
                                             actionCombo2.Text.Length > 0 &&
                                             actionComboBox.Text.Length > 0;

                // Clearing runs top-down, so each test sees the already-cleared text of the box
                // before it. Emptying the serial number empties comboFirearm2, which then empties
                // actionCombo and caliberCombo, and so on down the chain in one pass.
                caliberComboBox.Text = (serialNumberValidator.Text.Length > 0) ? caliberComboBox.Text : string.Empty;
                comboFirearm2.Text = (serialNumberValidator.Text.Length > 0) ? comboFirearm2.Text : string.Empty;
                actionCombo.Text = (comboFirearm2.Text.Length > 0) ? actionCombo.Text : string.Empty;
                caliberCombo.Text = (comboFirearm2.Text.Length > 0) ? caliberCombo.Text : string.Empty;
                barrelCombo.Text = (caliberCombo.Text.Length > 0) ? barrelCombo.Text : string.Empty;
                actionCombo2.Text = (barrelCombo.Text.Length > 0) ? actionCombo2.Text : string.Empty;
                actionComboBox.Text = (actionCombo2.Text.Length > 0) ? actionComboBox.Text : string.Empty;
                if (hasExtraField) categoryComboBox.Text = (actionComboBox.Text.Length > 0) ? categoryComboBox.Text : string.Empty;

            }
            catch { }

            #endregion clear firearm boxes if necessary
        }

        private void OnAddFirearmClick2(object sender, EventArgs e)
        {
            // If sender is not a ButtonX, the cast gives null.
            ButtonX buttonAddFirearm1 = sender as ButtonX;

            // Pressing Enter triggers the sender button only while buttonAddFirearm is enabled;
            // otherwise the form has no accept button.
            if (buttonAddFirearm.Enabled)
            {
                UIExtension.GetParentForm(this).AcceptButton = buttonAddFirearm1;
            }
            else
            {
                UIExtension.GetParentForm(this).AcceptButton = null;
            }

            if (buttonAddFirearm.Enabled)
            {
                // Focus moves to the add button only when it is enabled and actionComboBox already
                // has text.
                if (!string.IsNullOrEmpty(actionComboBox.Text))
                {
                    buttonAddFirearm.Focus();
                }
            }
        }

        private void OnReloadClick(object sender, EventArgs e)
        {
            // Nothing is reset unless the user answers Yes.
            if (ProMessageBox.ShowAskYesNo(UIExtension.Translate("New Dealer", null)) == DialogResult.Yes)
            {
                #region Fill Master and Detail Table

                LoadAcquireForm();

                // Any exception from the refresh is swallowed, so the reset steps below still run.
                try
                {
                    DataController.RefreshData(sourceTable);
                }
                catch { }

                dataAccess.ClearDocumentList(detailsTextBox.Text, true, acquireId, 0, "", "");

                string vendorTranId = dataAccess.SetVendorTranID("New Dealer");
                // An empty transaction ID falls back to the "New Dealer" text, which is also
                // copied into descriptionBox2.
                actionComboBox2.Text = vendorTranId == string.Empty ? "New Dealer" : vendorTranId;

                descriptionBox2.Text = actionComboBox2.Text;
                EnsureValidAcquireDate();
                detailsPanel.Expanded = true;

                // This replaces the text that ClearDocumentList received just above, so the clear
                // uses the old value.
                detailsTextBox.Text = GetRecordCountText();
                ResetSelectionState();
                ClearSelection();
                ResetFormFields(true);
                bool focus = firearmCombo.Focus();

                #endregion Fill Master and Detail Table
            }
        }

        private void OnRemoveSelectedClick(object sender, EventArgs e)
        {
            // With rows in the grid, the document list is cleared only after confirmation, and
            // declining changes nothing. With an empty grid, the update view is shown directly.
            if (firearmsGrid.RowCount > 0)
            {
                if (ProMessageBox.ShowAskYesNo(UIExtension.Translate("The Dealer will be saved. <b><u>This action cannot be undone.</u></b>", "BOLD_UNDERLINE")) == DialogResult.Yes)
                {
                    dataAccess.ClearDocumentList(detailsTextBox.Text, true, acquireId, 0, "", "");
                    UpdateAcquisition.SetVisible(this);
                }
            }
            else
            {
                UpdateAcquisition.SetVisible(this);
            }
        }

        #endregion Events
    }
}
