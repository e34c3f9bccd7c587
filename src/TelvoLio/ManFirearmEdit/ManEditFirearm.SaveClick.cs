/*
 * Runs the firearm edit form's transfer save, keeps related combo boxes in step with one another,
 * filters the record grid from the filter panel's text boxes, and releases components on dispose.
 * SaveClick asks for confirmation, builds one row in a freshly loaded NoteTable, bulk-copies it
 * through Repository, shows a desktop alert and then resets the form and reloads its data. Two
 * handler pairs attach and detach the combo lookups, so each lookup runs only while its handler is
 * attached. BuildNotes writes PendingText and applies it as the row filter on SourceTable's
 * default view.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;

using DataAccess;

namespace TelvoLio.ManFirearmEdit
{
    public partial class ManEditFirearm : DevComponents.DotNetBar.OfficeForm
    {
        /// <summary>
        /// Nothing is loaded or written unless the user answers Yes, and alertText begins as a
        /// resource string that success later folds into a formatted message with the SKU.
        /// </summary>
        private void SaveClick(object sender, EventArgs e)
        {
            string alertText = ResourceStrings.GetString(82586);
            string Msg = "This will transfer firearm SKU # " + SearchBox.Text + " to the current location. Do you wish to continue?";

            if (MessageBox.Show(Msg, "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) != DialogResult.Yes)
            {
                return;
            }

            // NoteTable is replaced by a newly filled table, and the row built below follows that
            // table's columns.
            NoteTable = Repository.FillPagedTable(ResourceStrings.GetString(82761), 0, 0, "", "", false);
            NoteTable.TableName = ResourceStrings.GetString(82846);

            DataRow dr = NoteTable.NewRow();
            dr[ResourceStrings.GetString(7472)] = 1;
            dr[ResourceStrings.GetString(83120)] = ResourceStrings.GetString(83145) + SearchBox.Text + ResourceStrings.GetString(84085);
            dr[ResourceStrings.GetString(83189)] = MachineKey;

            DateTime now = DateTime.Now;
            // DateTime.ToString() uses the current culture, so the stored text follows the
            // machine's date format.
            dr[ResourceStrings.GetString(83208)] = now.ToString();
            dr[ResourceStrings.GetString(83231)] = ResourceStrings.GetString(83260) + recordId.ToString() + ResourceStrings.GetString(83291);
            dr[ResourceStrings.GetString(5717)] = recordId;

            NoteTable.Rows.Add(dr);

            // Only a successful bulk copy writes the log entry, unchecks AddRadio and disables
            // saving; a failure shows the fixed message instead.
            if (Repository.BulkCopyTable(NoteTable))
            {
                Repository.WriteLog(ResourceStrings.GetString(84162), 0, 0, recordId, "", "");
                AddRadio.Checked = false;
                saveButton.Enabled = false;
                alertText = string.Format(ResourceStrings.GetString(84388), alertText, SearchBox.Text);
            }
            else
            {
                alertText = "The manually scanned area or rack does not exist.";
            }

            // The counter rises on every save that gets past the confirmation, so each desktop
            // alert is shown with a new number.
            alertSequence += 1;
            DesktopAlertService.Show(alertText, alertSequence, 0, 0, eDesktopAlertColor.Default, eAlertPosition.BottomRight);

            // The reset and reload run whether or not the copy succeeded.
            ClearAllFields();
            ClearTextBoxes();
            SelectedName = string.Empty;
            RefreshRecordGrid();
            AddDefaultFirearmRows();
            LoadTables();
        }

        /// <summary>
        /// Compares the first rows of sourceTable and HistoryTable by string value, skipping column
        /// 0; both tables need a row. For example, {5,"A"} against {7,"A"} gives false.
        /// </summary>
        private bool HasChanges()
        {
            object[] current = sourceTable.Rows[0].ItemArray;
            object[] original = HistoryTable.Rows[0].ItemArray;
            for (int count = 0; count < current.Length; count++)
            {
                if (count == 0)
                {
                    continue;
                }

                if (current[count].ToString() != original[count].ToString())
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Each call adds another subscription, so two calls without a removal run the lookup twice
        /// per change.
        /// </summary>
        private void BindManufacturerChanged(object sender, EventArgs e)
        {
            typeCombo.SelectedIndexChanged += new EventHandler(OnManufacturerChanged);
        }

        /// <summary>
        /// Looks up data for the text in typeCombo and copies two columns of the first result row
        /// into ReceivedCombo and StatusCombo; an empty result leaves both unchanged.
        /// </summary>
        private void OnManufacturerChanged(object sender, EventArgs e)
        {
            string sql2 = ResourceStrings.GetString(84456);
            DataTable dtableModel = Repository.FillPagedTable(sql2, 0, 0, typeCombo.Text, "", false);

            if (dtableModel.Rows.Count > 0)
            {
                ReceivedCombo.Text = dtableModel.Rows[0][ResourceStrings.GetString(9717)].ToString();
                StatusCombo.Text = dtableModel.Rows[0][ResourceStrings.GetString(9765)].ToString();
            }
        }

        private void RebindManufacturerChanged(object sender, EventArgs e)
        {
            // Delegates over the same method and instance compare equal, so this removes one
            // subscription added by BindManufacturerChanged.
            typeCombo.SelectedIndexChanged -= new EventHandler(OnManufacturerChanged);
        }

        private void BindModelChanged(object sender, EventArgs e)
        {
            ActionCombo.SelectedIndexChanged += new EventHandler(OnModelChanged);
        }

        /// <summary>
        /// Same pattern as the manufacturer lookup, keyed on ActionCombo's text and filling three
        /// combos from the first result row.
        /// </summary>
        private void OnModelChanged(object sender, EventArgs e)
        {
            string sql2 = ResourceStrings.GetString(84602);
            DataTable dtableModel = Repository.FillPagedTable(sql2, 0, 0, ActionCombo.Text, "", false);

            if (dtableModel.Rows.Count > 0)
            {
                DestinationCombo.Text = dtableModel.Rows[0][ResourceStrings.GetString(20979)].ToString();
                ModelCombo.Text = dtableModel.Rows[0][ResourceStrings.GetString(2154)].ToString();
                ReasonCombo.Text = dtableModel.Rows[0]["ManufacturerID"].ToString();
            }
        }

        private void RebindModelChanged(object sender, EventArgs e)
        {
            ActionCombo.SelectedIndexChanged -= new EventHandler(OnModelChanged);
        }

        /// <summary>
        /// Only text boxes that sit directly in FilterPanel and hold text add a clause, in the
        /// panel's control order. The first clause uses one format and every later clause uses the
        /// other. If all boxes are empty, the filter is an empty string and every row shows.
        /// </summary>
        private void BuildNotes(object sender, EventArgs e)
        {
            int count = 0;
            StringBuilder filter = new StringBuilder();

            foreach (Control control in FilterPanel.Controls)
            {
                if (control is TextBoxBase)
                {
                    if (!string.IsNullOrEmpty(control.Text))
                    {
                        if (count == 0)
                        {
                            filter.Append(string.Format(ResourceStrings.GetString(39856), control.Name, EscapeFilterValue(control.Text)));
                            count += 1;
                        }
                        else
                        {
                            filter.Append(string.Format(ResourceStrings.GetString(39889), control.Name, EscapeFilterValue(control.Text)));
                            count += 1;
                        }
                    }
                }
            }

            PendingText = filter.ToString();
            SourceTable.DefaultView.RowFilter = PendingText;
        }

        /// <summary>
        /// Doubles apostrophes so the text can sit inside a quoted filter literal.
        /// </summary>
        private static string EscapeFilterValue(string value)
        {
            // For example, O'Neil becomes O''Neil.
            return value.Replace("'", "''");
        }

        private void OnResetClicked(object sender, EventArgs e)
        {
            // Only the grid is refreshed; the filter text boxes keep their text.
            RefreshRecordGrid();
        }

        /// <summary>
        /// Empties whichever text box raised the event.
        /// </summary>
        private void ClearTextBoxOnFocus(object sender, EventArgs e)
        {
            (sender as TextBoxBase).Text = string.Empty;
        }

        /// <summary>
        /// Clears only the direct text-box children of FilterPanel and does not touch the applied
        /// row filter.
        /// </summary>
        private void ClearTextBoxes()
        {
            foreach (Control control in FilterPanel.Controls)
            {
                if (control is TextBoxBase)
                {
                    control.Text = string.Empty;
                }
            }
        }

        /// <summary>
        /// Components are disposed only when disposing is true, but the base Dispose is always
        /// called.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (Components != null)
                {
                    Components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
    }
}
