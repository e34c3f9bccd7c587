/*
 * Handles the pistol form's letter grid. Menu actions validate, delete or validate-all the record
 * whose ID sits in column 3 of the selected row. Each action adds 20000 to the shared
 * accumulatedTotal, shows a green or red alert with it and reloads through LoadStatuses. A left
 * mouse-down on a cell selects the row those actions read and shows the menu items. Cell
 * formatting colors rows, and a helper filters, sorts and projects a DataTable.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;

namespace TelvoLio.LEEP
{
    public partial class PistolFormWA : OfficeForm
    {
        /// <summary>
        /// Reads the ID from column 3 of the first selected row, so a row must be selected first;
        /// HandleGridMouseDown sets one. LoadStatuses runs whether or not the user confirms.
        /// </summary>
        private void HandleValidateLetterClick(object sender, EventArgs e)
        {
            int ID = Convert.ToInt32(dataGridViewTwo.Rows[dataGridViewTwo.SelectedRows[0].Index].Cells[3].Value);
            if (MessageBox.Show(dataGridViewTwo.Rows[dataGridViewTwo.SelectedRows[0].Index].Cells[3].Value.ToString() + "Are you sure to Validate this record?", "Pistol Driver", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
            {
                // The result of the data call only chooses the alert's text and color; both
                // branches add the same 20000 step.
                if (dataAccess.db_PistollLetterValidate(ID))
                {
                    accumulatedTotal += 20000L;
                    new AlertNotification("Letter " + ID.ToString() + " validated successfully.", accumulatedTotal, 5, 50, eDesktopAlertColor.Green, eAlertPosition.BottomRight).Show();
                }
                else
                {
                    accumulatedTotal += 20000L;
                    new AlertNotification("Letter validate failed " + ID.ToString() + ".", accumulatedTotal, 5, 50, eDesktopAlertColor.Red, eAlertPosition.BottomRight).Show();
                }
            }
            LoadStatuses();
        }

        /// <summary>
        /// Follows the validation flow, but LoadStatuses runs only after a confirmed delete, so
        /// answering No leaves the grid as it is.
        /// </summary>
        private void HandleDeleteLetterClick(object sender, EventArgs e)
        {
            int ID = Convert.ToInt32(dataGridViewTwo.Rows[dataGridViewTwo.SelectedRows[0].Index].Cells[3].Value);
            if (MessageBox.Show(dataGridViewTwo.Rows[dataGridViewTwo.SelectedRows[0].Index].Cells[3].Value.ToString() + "Are you sure to Delete this record?", "Pistol Driver", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
            {
                if (dataAccess.DeleteNICS(ID, 0, "", DateTime.Now))
                {
                    accumulatedTotal += 20000L;
                    new AlertNotification("Letter " + ID.ToString() + " deleted successfully.", accumulatedTotal, 5, 50, eDesktopAlertColor.Green, eAlertPosition.BottomRight).Show();
                }
                else
                {
                    accumulatedTotal += 20000L;
                    new AlertNotification("Letter deleted failed " + ID.ToString() + ".", accumulatedTotal, 5, 50, eDesktopAlertColor.Red, eAlertPosition.BottomRight).Show();
                }
                LoadStatuses();
            }
        }

        /// <summary>
        /// Runs without a confirmation prompt. It passes the selected row's ID, a fixed note and
        /// the current general user from modUtility to the validate-all call.
        /// </summary>
        private void HandleValidateAllClick(object sender, EventArgs e)
        {
            int ID = Convert.ToInt32(dataGridViewTwo.Rows[dataGridViewTwo.SelectedRows[0].Index].Cells[3].Value);
            if (dataAccess.db_PistollLetterValidateAll(ID, 0, "Create on Validate all", modUtility.GetUserParameters().GeneralUser))
            {
                accumulatedTotal += 20000L;
                new AlertNotification("Letter " + ID.ToString() + " validated successfully. ", accumulatedTotal, 5, 50, eDesktopAlertColor.Green, eAlertPosition.BottomRight).Show();
            }
            else
            {
                accumulatedTotal += 20000L;
                new AlertNotification("Letter validate failed " + ID.ToString() + ".", accumulatedTotal, 5, 50, eDesktopAlertColor.Red, eAlertPosition.BottomRight).Show();
            }
            LoadStatuses();
        }

        /// <summary>
        /// Only left clicks are handled. A click on a header or empty area hides the three menu
        /// items, so the actions are offered only while a data row is selected.
        /// </summary>
        private void HandleGridMouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Button == MouseButtons.Left)
                {
                    DataGridView.HitTestInfo hitTestInfo = dataGridViewTwo.HitTest(e.X, e.Y);
                    if (hitTestInfo.Type == DataGridViewHitTestType.Cell)
                    {
                        // Clearing the selection before selecting leaves exactly the clicked row
                        // as SelectedRows[0] for the menu handlers.
                        hoveredRowIndex = hitTestInfo.RowIndex;
                        dataGridViewTwo.ClearSelection();
                        dataGridViewTwo.Rows[hitTestInfo.RowIndex].Selected = true;
                        contextMenuItemThree.Visible = true;
                        contextMenuItemTwo.Visible = true;
                        contextMenuItemOne.Visible = true;
                    }
                    else
                    {
                        contextMenuItemThree.Visible = false;
                        contextMenuItemTwo.Visible = false;
                        contextMenuItemOne.Visible = false;
                    }
                }
            }
            catch
            {
                // Any exception during hit testing or selection ends in a generic red alert and
                // does not propagate.
                accumulatedTotal += 20000L;
                new AlertNotification("ERROR", accumulatedTotal, 5, 50, eDesktopAlertColor.Red, eAlertPosition.BottomRight).Show();
            }
        }

        private void HandleCellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                // Column 7 sets the whole row's background. A trimmed value of N paints it red and
                // anything else paints it green, so " N " gives red and "Y" gives green.
                if (e.ColumnIndex == 7)
                {
                    string value = e.Value.ToString();
                    if (value != null)
                    {
                        if (value.Trim() == "N")
                        {
                            dataGridViewTwo.Rows[e.RowIndex].DefaultCellStyle.BackColor = Color.Red;
                        }
                        else
                        {
                            dataGridViewTwo.Rows[e.RowIndex].DefaultCellStyle.BackColor = Color.Green;
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Sets the filter and sort on dt's DefaultView itself, so they stay on that view after the
        /// call. A pipe-separated select string picks columns in order: "Name|Date" yields a table
        /// with just those two columns. An empty string copies all columns. Passing false keeps
        /// duplicate rows.
        /// </summary>
        private DataTable BuildFilteredView(DataTable dt, string strFilterExpr, string strSortExpr, string strSelectString)
        {
            DataTable dtResults;
            DataView dv = dt.DefaultView;
            dv.RowFilter = strFilterExpr;
            dv.Sort = strSortExpr;
            if (strSelectString != string.Empty)
            {
                dtResults = dv.ToTable(false, strSelectString.Split(new char[1] { '|' }));
            }
            else
            {
                dtResults = dv.ToTable();
            }
            return dtResults;
        }
    }
}
