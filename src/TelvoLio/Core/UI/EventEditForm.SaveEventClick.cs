/*
 * Saves the form's inputs as a calendar event row, updating the loaded record or inserting a new
 * one depending on Mode, then shows a desktop alert with the outcome. After each save attempt that
 * passes CheckSubject, the form returns to new mode, clears its inputs and reloads the event grid.
 * The shared state is Mode, eventTable, update_id and the accumulatedTicks counter passed to each
 * alert. Other handlers reset the form, show it through the main window helper, fill three combo
 * boxes from slices of the notes text, and open or reuse a help window.
 */
using DevComponents.DotNetBar;
using System;
using System.Data;
using System.Windows.Forms;
using Singletons;

namespace TelvoLio.Core.UI
{
    public partial class EventEditForm : DevComponents.DotNetBar.OfficeForm
    {
        private void SaveEventClick(object sender, EventArgs e)
        {
            // When CheckSubject returns false nothing is saved, and the inputs and Mode stay as
            // they are.
            if (CheckSubject())
            {
                // Edit mode relies on eventTable already holding the record at row 0; writing
                // update_id into Id ties the update to that record.
                if (Mode == "edit")
                {
                    eventTable.TableName = "calendar.Event";
                    Program.MsSql.SetValue(eventTable.Rows[0], "Id", update_id);
                    Program.MsSql.SetValue(eventTable.Rows[0], "TransDateTime", dateTextBox.Text);
                    Program.MsSql.SetValue(eventTable.Rows[0], "Subject", durationBox.Text);
                    Program.MsSql.SetValue(eventTable.Rows[0], "StoreId", dateBox.Text);
                    Program.MsSql.SetValue(eventTable.Rows[0], "UserName", descriptionTextBox.Text);
                    Program.MsSql.SetValue(eventTable.Rows[0], "CaseId", cmbRoom.Text);
                    Program.MsSql.SetValue(eventTable.Rows[0], "CaseType", categoryComboBox.Text);
                    Program.MsSql.SetValue(eventTable.Rows[0], "ActionItems", cmbEventType.Text);
                    Program.MsSql.SetValue(eventTable.Rows[0], "Action", notesBox.Text);
                    // The Boolean result of Update only chooses the alert text, and the counter
                    // grows by 2 either way.
                    if (Program.MsSql.Update(database, eventTable, false))
                    {
                        // accumulatedTicks keeps growing across saves and goes into each alert;
                        // starting from 0, two edits give 2 and then 4.
                        accumulatedTicks += 2;
                        DevComponents.DotNetBar.Controls.eDesktopAlertColor dsktop = new DevComponents.DotNetBar.Controls.eDesktopAlertColor();
                        DevComponents.DotNetBar.Controls.eAlertPosition alert = new DevComponents.DotNetBar.Controls.eAlertPosition();
                        (new DesktopAlert(Program.Language.Strings.RecordOf + " \"" + dateTextBox.Text + "\" " + Program.Language.Strings.UpdatedSuccessfully, accumulatedTicks, 5, 75, dsktop, alert)).Alert();
                    }
                    else
                    {
                        accumulatedTicks += 2;
                        DevComponents.DotNetBar.Controls.eDesktopAlertColor dsktop = new DevComponents.DotNetBar.Controls.eDesktopAlertColor();
                        DevComponents.DotNetBar.Controls.eAlertPosition alert = new DevComponents.DotNetBar.Controls.eAlertPosition();
                        (new DesktopAlert(Program.Language.Strings.RecordOf + " \"" + dateTextBox.Text + "\" " + Program.Language.Strings.WasNotUpdatedSuccessfully, accumulatedTicks, 5, 75, dsktop, alert)).Alert();
                    }
                }
                // This is a separate if rather than an else, but the edit branch never changes
                // Mode, so at most one branch runs per click.
                if (Mode == "new")
                {
                    // A fresh table from Program.Schema.SubjectType replaces any table left from
                    // edit mode; the writes below go to Rows[0], so that table needs at least one
                    // row.
                    eventTable = Program.Schema.SubjectType(database, 0);
                    eventTable.TableName = "calendar.Event";
                    Program.MsSql.SetValue(eventTable.Rows[0], "TransDateTime", dateTextBox.Text);
                    Program.MsSql.SetValue(eventTable.Rows[0], "Subject", durationBox.Text);
                    Program.MsSql.SetValue(eventTable.Rows[0], "StoreId", dateBox.Text);
                    Program.MsSql.SetValue(eventTable.Rows[0], "UserName", descriptionTextBox.Text);
                    Program.MsSql.SetValue(eventTable.Rows[0], "CaseId", cmbRoom.Text);
                    Program.MsSql.SetValue(eventTable.Rows[0], "CaseType", categoryComboBox.Text);
                    Program.MsSql.SetValue(eventTable.Rows[0], "ActionItems", cmbEventType.Text);
                    Program.MsSql.SetValue(eventTable.Rows[0], "Action", notesBox.Text);
                    // The insert path sets one more column than the edit path, with its name and
                    // value looked up by number.
                    Program.MsSql.SetValue(eventTable.Rows[0], StringResources.GetString(88285), IntConstants.GetFlag(82340));
                    if (Program.MsSql.Insert(database, eventTable, false))
                    {
                        // A successful insert adds 1 to the counter and a failed one subtracts 1,
                        // so from 4 a failed insert gives 3.
                        accumulatedTicks += 1;
                        DevComponents.DotNetBar.Controls.eDesktopAlertColor dsktop = new DevComponents.DotNetBar.Controls.eDesktopAlertColor();
                        DevComponents.DotNetBar.Controls.eAlertPosition alert = new DevComponents.DotNetBar.Controls.eAlertPosition();
                        (new DesktopAlert(Program.Language.Strings.RecordOf + " \"" + dateTextBox.Text + "\" " + Program.Language.Strings.SavedSuccessfully, accumulatedTicks, 5, 75, dsktop, alert)).Alert();
                    }
                    else
                    {
                        accumulatedTicks -= 1;
                        DevComponents.DotNetBar.Controls.eDesktopAlertColor dsktop = new DevComponents.DotNetBar.Controls.eDesktopAlertColor();
                        DevComponents.DotNetBar.Controls.eAlertPosition alert = new DevComponents.DotNetBar.Controls.eAlertPosition();
                        (new DesktopAlert(Program.Language.Strings.RecordOf + " \"" + dateTextBox.Text + "\" " + Program.Language.Strings.WasNotSavedSuccessfully, accumulatedTicks, 5, 75, dsktop, alert)).Alert();
                    }
                }
                // Whatever the outcome, the form drops back to new mode, so the next save inserts
                // unless edit mode is set again.
                Mode = "new";
                ClearInputs();
                LoadEventGrid();
            }
        }

        /// <summary>
        /// Clears the inputs and leaves edit mode without saving anything.
        /// </summary>
        private void ResetForm(object sender, EventArgs e)
        {
            ClearInputs();
            Mode = "new";
        }

        private void ApplyStyleToForm(object sender, EventArgs e)
        {
            Program.Windows.ShowMain(this);
        }

        /// <summary>
        /// Copies three fixed slices of the notes text into the combo boxes.
        /// </summary>
        private void UpdateComboDefaults(object sender, EventArgs e)
        {
            // Short notes return early, because Substring throws ArgumentOutOfRangeException when
            // start plus length runs past the end of the text.
            if (notesBox.Text.Length < IntConstants.GetFlag(82388))
            {
                return;
            }
            cmbRoom.Text = notesBox.Text.Substring(IntConstants.GetFlag(82392), IntConstants.GetFlag(82396));
            categoryComboBox.Text = notesBox.Text.Substring(IntConstants.GetFlag(82400), IntConstants.GetFlag(82404));
            cmbEventType.Text = notesBox.Text.Substring(IntConstants.GetFlag(82408), IntConstants.GetFlag(82412));
            // Each combo box is redrawn so the new text shows at once.
            cmbRoom.Refresh();
            categoryComboBox.Refresh();
            cmbEventType.Refresh();
        }

        /// <summary>
        /// Reuses an open form whose caption is "HelpForm" if there is one; otherwise the newly
        /// created help form is used.
        /// </summary>
        private void ShowHelpForm(object sender, HelpEventArgs hlpevent)
        {
            WebHelp.HelpForm frmHelp = new WebHelp.HelpForm();
            foreach (Form opened in System.Windows.Forms.Application.OpenForms)
            {
                if (opened.Text == "HelpForm")
                {
                    frmHelp = opened as WebHelp.HelpForm;
                    break;
                }
            }
    
            // Loads the context topic, then shows the window, restores it to normal size and
            // brings it to the front.
            frmHelp?.ShowHelpTopic("Context.htm");
            frmHelp?.Show();
            frmHelp.WindowState = FormWindowState.Normal;
            frmHelp?.Focus();
            bool shownDialog = frmHelp?.Visible == true;
            frmHelp?.BringToFront();
        }
    }
}
