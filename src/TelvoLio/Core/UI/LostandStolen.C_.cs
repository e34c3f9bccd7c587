/*
 * Handlers for a lost-and-stolen report form: closing, resetting, saving, validating required
 * fields, showing help, and preparing a right-click menu over the firearm grid. The handlers share
 * the field currentUserId, which they compare against a flag value taken from IntConstants.
 * Closing or resetting deletes the stored record first, but only when the id differs from that
 * value. Saving runs ValidateRequiredFields before anything else, then copies the panel's controls
 * into firearmsTable and calls dbConnection.SaveLostStolen. A right click can insert a new record
 * through dbConnection.InsertLostStolen and keep the returned id, so later handlers act on that
 * record.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using TelvoLio.Utility;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.SuperGrid.Style;
using Singletons;

namespace TelvoLio.Core.UI
{
    public partial class LostandStolen : OfficeForm
    {
        private void ConfirmCloseClicked(object sender, EventArgs e)
        {
            // The dialog result is cast to int and compared with a flag value, and nothing else in
            // this handler runs unless the two are equal.
            if ((int)MessageBox.Show(StringResources.GetString(307898), StringResources.GetString(239254), (MessageBoxButtons)IntConstants.GetFlag(84408), (MessageBoxIcon)IntConstants.GetFlag(84412), (MessageBoxDefaultButton)IntConstants.GetFlag(84416)) == IntConstants.GetFlag(84420))
            {
                // The delete runs only when the id differs from the flag value, so a form with no
                // stored record closes without calling the database.
                if (currentUserId != IntConstants.GetFlag(84424))
                {
                    bool result = dbConnection.DeleteLostStolen(currentUserId);
                }

                // Close is inside the confirmed branch and runs whether or not a delete was
                // attempted.
                Close();
            }
        }

        /// <summary>
        /// Despite its name, this handler does not close the form: after the confirmation it
        /// deletes the stored record, resets the id, reloads the form and relabels the buttons.
        /// </summary>
        private void SaveAndCloseClicked(object sender, EventArgs e)
        {
            if ((int)MessageBox.Show(StringResources.GetString(308184), StringResources.GetString(308470), (MessageBoxButtons)IntConstants.GetFlag(84428), (MessageBoxIcon)IntConstants.GetFlag(84432), (MessageBoxDefaultButton)IntConstants.GetFlag(84436)) == IntConstants.GetFlag(84440))
            {
                if (currentUserId != IntConstants.GetFlag(84444))
                {
                    bool result = dbConnection.DeleteLostStolen(currentUserId);
                    // The id is reset right after the delete, so ConfirmCloseClicked and
                    // OnMouseDown treat the form as having no stored record.
                    currentUserId = IntConstants.GetFlag(84448);
                }

                // Focus moves to mainPanel before LoadForm runs, and the return value of Focus is
                // discarded.
                bool flag = mainPanel.Focus();
                LoadForm();
                // The save and cancel buttons take the same strings that the two confirmation
                // dialogs use as captions.
                saveButton.Text = StringResources.GetString(308470);
                cancelButton.Text = StringResources.GetString(239254);
                actionButton.Text = StringResources.GetString(308491);
            }
        }

        /// <summary>
        /// ValidateRequiredFields shows its own message box listing the errors, so this handler
        /// only has to stop when it fails.
        /// </summary>
        private void SaveClicked(object sender, EventArgs e)
        {
            if (ValidateRequiredFields())
            {
                // The updated date is not among the fields that ValidateRequiredFields checks, so
                // it gets its own message, and only after every other check has passed.
                if (dateUpdatedInput.Text == string.Empty)
                {
                    MessageBox.Show(StringResources.GetString(308514));
                    return;
                }

                // The panel's controls are copied into firearmsTable before the save call runs.
                dataHelper.FillTable(mainPanel.Controls, firearmsTable);
                // The last argument comes from BuildValidationMessage and depends on which contact
                // fields are filled.
                bool result = dbConnection.SaveLostStolen(currentUserId, StringResources.GetString(308680), IntConstants.GetFlag(84452), dateUpdatedInput.Text, BuildValidationMessage());
                if (!result)
                {
                    MessageBox.Show("The report could not be saved.");
                    return;
                }

                // The id is reset only after a successful save.
                currentUserId = IntConstants.GetFlag(84456);
            }
        }

        /// <summary>
        /// The email field takes priority over the others: with email empty and only the phone
        /// filled, the result is resource 294655. With all four contact fields empty, an empty
        /// string is returned.
        /// </summary>
        private string BuildValidationMessage()
        {
            string message = string.Empty;
            if (!string.IsNullOrEmpty(emailBox.Text))
            {
                message = StringResources.GetString(294646);
            }
            else if (!string.IsNullOrEmpty(victimAddressBox.Text) || !string.IsNullOrEmpty(phoneBox.Text) || !string.IsNullOrEmpty(victimNameBox.Text))
            {
                message = StringResources.GetString(294655);
            }

            return message;
        }

        /// <summary>
        /// The checks add one resource string per empty field in a fixed order, so the message
        /// lists errors in the order of the checks below.
        /// </summary>
        private bool ValidateRequiredFields()
        {
            List<string> errors = new List<string>();
            // Each filled contact field adds a flag value to this total, and the contact error is
            // added only when the total is exactly zero.
            int contactCount = IntConstants.GetFlag(84460);

            if (notesBox.Text == string.Empty)
            {
                errors.Add(StringResources.GetString(308717));
            }
            if (caseNumberBox.Text == string.Empty)
            {
                errors.Add(StringResources.GetString(308750));
            }
            if (addressBox.Text == string.Empty)
            {
                errors.Add(StringResources.GetString(308815));
            }
            if (storeNameBox.Text == string.Empty)
            {
                errors.Add(StringResources.GetString(308868));
            }
            if (cityComboBox.Text == string.Empty)
            {
                errors.Add(StringResources.GetString(308939));
            }
            if (stateComboBox.Text == string.Empty)
            {
                errors.Add(StringResources.GetString(308972));
            }
            if (cityZipBox.Text == string.Empty)
            {
                errors.Add(StringResources.GetString(309007));
            }
            if (makeBox.Text == string.Empty)
            {
                errors.Add(StringResources.GetString(309048));
            }
            if (zipBox.Text == string.Empty)
            {
                errors.Add(StringResources.GetString(309105));
            }
            if (incidentDateInput.Text == string.Empty)
            {
                errors.Add(StringResources.GetString(309208));
            }
            if (dateStolenInput.Text == string.Empty)
            {
                errors.Add(StringResources.GetString(309297));
            }
            if (dateCreatedInput.Text == string.Empty)
            {
                errors.Add(StringResources.GetString(309386));
            }
            if (dateRecoveredInput.Text == string.Empty)
            {
                errors.Add(StringResources.GetString(309522));
            }
            if (dateFiledInput.Text == string.Empty)
            {
                errors.Add(StringResources.GetString(309658));
            }
            if (dateReportedInput.Text == string.Empty)
            {
                errors.Add(StringResources.GetString(309769));
            }

            if (emailBox.Text != string.Empty)
            {
                contactCount += IntConstants.GetFlag(84464);
            }
            if (victimAddressBox.Text != string.Empty)
            {
                contactCount += IntConstants.GetFlag(84468);
            }
            if (phoneBox.Text != string.Empty)
            {
                contactCount += IntConstants.GetFlag(84472);
            }
            if (victimNameBox.Text != string.Empty)
            {
                contactCount += IntConstants.GetFlag(84476);
            }
            if (contactCount == 0)
            {
                errors.Add(StringResources.GetString(309880));
            }

            if (stateBox.Text == string.Empty)
            {
                errors.Add(StringResources.GetString(310026));
            }
            if (cityBox.Text == string.Empty)
            {
                errors.Add(StringResources.GetString(310228));
            }
            if (statusComboBox.Text == string.Empty)
            {
                errors.Add(StringResources.GetString(310337));
            }
            if (firearmTypeComboBox.Text == string.Empty)
            {
                errors.Add(StringResources.GetString(310426));
            }
            if (localAuthorityBox.Text == string.Empty)
            {
                errors.Add(StringResources.GetString(310517));
            }
            if (serialNumberBox.Text == string.Empty)
            {
                errors.Add(StringResources.GetString(310616));
            }

            // The errors are joined into one string, each wrapped between the same prefix and
            // suffix resources, and shown in a single message box.
            if (errors.Count > IntConstants.GetFlag(84480))
            {
                string message = "";
                for (int i = IntConstants.GetFlag(84484); i < errors.Count; i += IntConstants.GetFlag(84488))
                {
                    message = message + StringResources.GetString(310687) + errors[i] + StringResources.GetString(310702);
                }

                MessageBox.Show(message);
                // Both return values come from comparing a flag with zero. SaveClicked goes on
                // only when the result is true.
                return IntConstants.GetFlag(84492) != 0;
            }

            return IntConstants.GetFlag(84496) != 0;
        }

        private void OnHelpRequested(object sender, HelpEventArgs hlpevent)
        {
            // The form's Name is what gets passed to Program.ShowHelp.
            Program.ShowHelp(Name);
        }

        private void OnMouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // The handler does anything only when the pressed button, cast to int, equals a flag
            // value.
            if ((int)e.Button == IntConstants.GetFlag(84500))
            {
                copyMenuItem.Enabled = IntConstants.GetFlag(84504) != 0;

                // When a record already exists, the copy item takes one state. Otherwise the form
                // is validated, which can show the error box during the click.
                if (currentUserId != IntConstants.GetFlag(84508))
                {
                    copyMenuItem.Enabled = IntConstants.GetFlag(84512) != 0;
                }
                else if (ValidateRequiredFields())
                {
                    // The returned id is stored, so the next click takes the existing-record
                    // branch. Only the city text is trimmed before the insert.
                    currentUserId = dbConnection.InsertLostStolen(zipBox.Text, storeNameBox.Text, dateUpdatedInput.Text, storeNameBox.Text, cityComboBox.Text.Trim(), string.Empty, stateComboBox.Text, cityZipBox.Text);
                    copyMenuItem.Enabled = IntConstants.GetFlag(84516) != 0;
                }

                // The grid is hit-tested at the mouse coordinates. A hit of the flagged type
                // selects only the row under the pointer, sets the paste item and returns early.
                DataGridView.HitTestInfo hitTestInfo = firearmGrid.HitTest(e.X, e.Y);
                if ((int)hitTestInfo.Type == IntConstants.GetFlag(84520))
                {
                    firearmGrid.ClearSelection();
                    firearmGrid.Rows[hitTestInfo.RowIndex].Selected = IntConstants.GetFlag(84524) != 0;
                    pasteMenuItem.Enabled = IntConstants.GetFlag(84528) != 0;
                    return;
                }

                // Any other hit type, or a miss, gives the paste item a different state.
                pasteMenuItem.Enabled = IntConstants.GetFlag(84532) != 0;
            }
        }
    }
}
