/*
 * Drives a grid of NICS entries. A right-click selects a single row and enables its context menu
 * items, showing the close item only when the entry's stored status is "Y". Cell formatting paints
 * a whole row red or white from the value in its first column. A processing handler records a
 * status for the selected entry, and every outcome raises a desktop alert numbered by a shared
 * counter. GeneratePdf builds a NICS form from the current record and its temporary firearms.
 */
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using TelvoLio;
using TelvoLio.Models;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace TelvoLio.LEEP
{
        public partial class NICSFormTN: OfficeForm
        {
            private void ShowDesktopAlert(object sender, EventArgs e)
            {
                // This assumes a row is selected; with none, SelectedRows[0] throws, and nothing
                // in this handler catches it.
                int entryId = Convert.ToInt32(dataGrid.Rows[dataGrid.SelectedRows[0].Index].Cells[0].Value);
                // When TryProcessNtn returns false, the method returns before any status update,
                // so the entry is left unchanged.
                if (!TryProcessNtn())
                {
                    // alertCount is raised before each alert and passed to it, so successive
                    // alerts carry different numbers.
                    alertCount += 1L;
                    new AlertNotification("Entry " + entryId.ToString() + " has no NTN to process.", alertCount, 5, 0, eDesktopAlertColor.Red, eAlertPosition.BottomRight).Show();
                    return;
                }
                // This writes status 1 and "Processed" with the current local time, and the
                // boolean result chooses the green or red alert.
                if (dataAccess.UpdateNICSStatus(entryId, 1, "Processed", DateTime.Now))
                {
                    alertCount += 1L;
                    new AlertNotification("Entry " + entryId.ToString() + " was processed.", alertCount, 5, 0, eDesktopAlertColor.Green, eAlertPosition.BottomRight).Show();
                }
                else
                {
                    alertCount += 1L;
                    new AlertNotification("Entry " + entryId.ToString() + " could not be processed.", alertCount, 5, 0, eDesktopAlertColor.Red, eAlertPosition.BottomRight).Show();
                }
                // Statuses are reloaded after both a successful and a failed update.
                LoadStatuses();
            }

            private void GeneratePdf()
            {
                List<TempFirearm_Model> firearms = dataAccess.GetTempFirearmsByID(currentRecord.ID);
                CreatePDF pdf = new CreatePDF();
                // The finally block disposes the generator even when CreateNICSForm throws.
                try
                {
                    pdf.CreateNICSForm(currentRecord, firearms, true, false);
                }
                finally
                {
                    if (pdf != null)
                    {
                        ((IDisposable)pdf).Dispose();
                    }
                }
            }

            private void GridMouseDown(object sender, MouseEventArgs e)
            {
                try
                {
                    if (e.Button == MouseButtons.Right)
                    {
                        DataGridView.HitTestInfo hit = dataGrid.HitTest(e.X, e.Y);
                        if (hit.Type == DataGridViewHitTestType.Cell)
                        {
                            // This stores the right-clicked row's index in the selectedRowIndex
                            // field.
                            selectedRowIndex = hit.RowIndex;
                            // Clearing the selection first leaves only the clicked row selected,
                            // so SelectedRows[0] below is that row.
                            dataGrid.ClearSelection();
                            dataGrid.Rows[hit.RowIndex].Selected = true;
                            int entryId = Convert.ToInt32(dataGrid.Rows[dataGrid.SelectedRows[0].Index].Cells[0].Value);
                            string status = dataAccess.GetNICSStatus(entryId).ToUpper();
                            deleteMenuItem.Enabled = true;
                            editMenuItem2.Enabled = true;
                            clearMenuItem.Enabled = true;
                            // ToUpper makes the test case-insensitive, so "y" also shows the close
                            // item.
                            closeMenuItem.Visible = status == "Y";
                        }
                        else
                        {
                            // A click outside a cell disables the row actions but leaves the close
                            // item's visibility as it was.
                            deleteMenuItem.Enabled = false;
                            editMenuItem2.Enabled = false;
                            clearMenuItem.Enabled = false;
                        }
                    }
                }
                catch
                {
                    // Any exception from the hit test, the id conversion or the status lookup ends
                    // here as a red alert.
                    alertCount += 1L;
                    new AlertNotification("Unable to load the selected entry.", alertCount, 5, 0, eDesktopAlertColor.Red, eAlertPosition.BottomRight).Show();
                }
            }

            private void GridCellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
            {
                // Exceptions are swallowed, so a bad value does not interrupt grid painting.
                try
                {
                    // Only column 0 is tested, and its value colours the entire row: "y" or "Y"
                    // gives red, and "N" gives white.
                    if (e.ColumnIndex == 0)
                    {
                        string status = Convert.ToString(e.Value);
                        if (status != null)
                        {
                            if (status.ToUpper() == "Y")
                            {
                                dataGrid.Rows[e.RowIndex].DefaultCellStyle.BackColor = Color.Red;
                            }
                            else
                            {
                                dataGrid.Rows[e.RowIndex].DefaultCellStyle.BackColor = Color.White;
                            }
                        }
                    }
                }
                catch
                {
                }
            }
        }
}
