/*
 * Saves an edited firearm record after the user confirms, then writes a note row for the change
 * and shows a green or red desktop alert. The handlers share form state: firearmTable, connection,
 * selectedId, user_id, alertCounter and the text boxes placed directly in fieldsLayout. Other
 * handlers enable the submit button, build a text summary of filled fields, and clear text boxes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;
using Singletons;

namespace TelvoLio.Core.UI
{
    /*==============================================================================
    Form class - EditFirearmForm
    */
    public partial class EditFirearmForm : global::DevComponents.DotNetBar.OfficeForm
    {
        #region Event handlers

        private void OnSaveClicked(object sender, EventArgs e)
        {
            // The save goes ahead only when this field of the first row is null or empty;
            // otherwise the click does nothing.
            if (string.IsNullOrEmpty(firearmTable.Rows[0][StringResources.GetString(26601)].ToString()))
            {
                // Button2 is the default, so pressing Enter answers No and skips the update.
                if (MessageBox.Show(StringResources.GetString(297068), StringResources.GetString(297310), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    // On success a note is logged, a green alert is shown and the form is reset;
                    // on failure only a red alert is shown.
                    if (connection.UpdateFirearm(selectedId))
                    {
                        // Row 0 is written to without adding a row, so the table from CreateTable
                        // must already contain one.
                        DataTable noteTable = connection.CreateTable(0);
                        noteTable.TableName = StringResources.GetString(296085);
                        List<string>[] userInfo = connection.GetUserInfo(user_id);
                        // Takes the first value of the first list returned for the current user.
                        noteTable.Rows[0][StringResources.GetString(30700)] = userInfo[0][0];
                        noteTable.Rows[0][StringResources.GetString(296122)] = StringResources.GetString(297343);
                        noteTable.Rows[0][StringResources.GetString(296191)] = DateTime.Now;
                        noteTable.Rows[0][StringResources.GetString(296214)] = string.Concat(StringResources.GetString(296243), selectedId.ToString(), StringResources.GetString(297438));
                        noteTable.Rows[0][StringResources.GetString(21088)] = selectedId;
                        // The note table is passed with false, so it is saved separately from the
                        // firearm update above.
                        connection.SqlUpdateDataTable(noteTable, false);
                        // The counter is raised before each alert, so each AlertWindow gets a new,
                        // higher number.
                        alertCounter += 1;
                        new AlertWindow(string.Concat(StringResources.GetString(296243), selectedId.ToString(), StringResources.GetString(297473)), alertCounter, 5, 0, eDesktopAlertColor.Green, eAlertPosition.BottomRight).Show();
                        // Form values are reset before the data is reloaded for the updated
                        // record.
                        ResetFormValues();
                        RefreshFirearmData();
                        return;
                    }
                    alertCounter += 1;
                    new AlertWindow(string.Concat(StringResources.GetString(296243), selectedId.ToString(), StringResources.GetString(297534)), alertCounter, 5, 0, eDesktopAlertColor.Red, eAlertPosition.BottomRight).Show();
                }
            }
        }

        private void OnFormLoad(object sender, EventArgs e)
        {
            UIHelper.Close(this);
        }

        private void UpdateSubmitButtonState(object sender, EventArgs e)
        {
            // The button is enabled only when inputBox has text. For example, "" gives 1, and 0 ==
            // 1 is false, so the button is disabled.
            ActionButton.Enabled = 0 == (string.IsNullOrEmpty(inputBox.Text) ? 1 : 0);
        }

        /// <summary>
        /// Only direct text-box children of fieldsLayout with non-empty text are summarized, in
        /// control order.
        /// </summary>
        private void BuildFieldSummary(object sender, EventArgs e)
        {
            int hasChanges = 0;

            System.Text.StringBuilder so = new StringBuilder();

            foreach(System.Windows.Forms.Control control in fieldsLayout.Controls)
            {
                if(control is TextBoxBase)
                {
                    if(!string.IsNullOrEmpty(control.Text))
                    {
                        // The first filled box is worded "was changed to" and every later one "was
                        // added with". For two filled boxes A and B, the result is "A was changed
                        // to x.B was added with y.", with no space between sentences.
                        if (hasChanges == 0)
                        {
                            so.Append(string.Format("{0} was changed to {1}.", control.Tag, control.Text));
                            hasChanges += 1;
                        }
                        else
                        {
                            so.Append(string.Format("{0} was added with {1}.", control.Tag, control.Text));
                            hasChanges += 1;
                        }
                    }
                }
            }

            summaryText = so.ToString();

            // The summary is also appended as a new single-value row of summaryTable on every
            // call.
            summaryTable.Rows.Add(summaryText);
        }

        /// <summary>
        /// The sender must be a text box; the handler clears whichever box raised the event.
        /// </summary>
        private void ClearTextBoxOnClick(object sender, EventArgs e)
        {
            (sender as TextBoxBase).Text = string.Empty;
        }

        private void ResetAllTextBoxes(object sender, EventArgs e)
        {
            // Nested containers are not searched, so text boxes inside them keep their text.
            foreach(System.Windows.Forms.Control control in fieldsLayout.Controls)
            {
                if(control is TextBoxBase)
                {
                    control.Text = string.Empty;
                }
            }
        }
        #endregion

        #region Private functions

        private void InitializeHandlers()
        {
        }

        private void ClearAllTextBoxes()
        {
            foreach(System.Windows.Forms.Control control in fieldsLayout.Controls)
            {
                if(control is TextBoxBase)
                {
                    control.Text = string.Empty;
                }
            }
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            // Owned components are released only on an explicit dispose, not during finalization.
            if(disposing)
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
    }
}
