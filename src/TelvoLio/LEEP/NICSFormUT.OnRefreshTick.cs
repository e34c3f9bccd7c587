/*
 * Event handlers for the form. A right-click on a record grid cell selects that row and sets up
 * the grid's context menu. A browser handler strips link targets on a blank page. A timer tick
 * counts a circular progress control down and, at zero, reloads both grids through
 * LoadStatusGrids. The fields leftRowCount and expiryDays are shared between ticks and carry each
 * grid's current row index across the reload so position and sort can be put back afterwards.
 * Independently of the countdown, each tick also does a one-shot reload whenever
 * refreshControl.AutoRefresh is set.
 */
using DevComponents.DotNetBar.Controls;
using TelvoLio.Controls;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace TelvoLio.LEEP
{
    public partial class NICSFormUT : OfficeForm
    {
        #region Form Events
        private void GridMouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Button == MouseButtons.Right)
                {
                    // Hit-tests at the mouse position; only a hit on a cell enables the
                    // row-specific menu items.
                    DataGridView.HitTestInfo c = recordGrid.HitTest(e.X, e.Y);
                    if (c.Type == DataGridViewHitTestType.Cell)
                    {
                        recordGrid.ClearSelection();
                        // Selects the clicked row so the context menu acts on the row under the
                        // cursor rather than on the earlier selection.
                        recordGrid.Rows[c.RowIndex].Selected = true;
                        int OrigVenID = Helper.G(recordGrid.Rows[c.RowIndex].Cells["Orig VenID"].Value);
                        // The result is compared with the exact string "True" below; any other
                        // value, including null, hides the export item.
                        string Data = dataAccess.GetApprovedDealerId(OrigVenID);

                        gridPasteMenuItem.Enabled = true;
                        gridCopyMenuItem.Enabled = true;
                        gridSelectMenuItem.Enabled = true;
                        gridCloseMenuItem.Visible = true;
                        // The refresh item is visible only while a debugger is attached.
                        gridRefreshMenuItem.Visible = System.Diagnostics.Debugger.IsAttached;
                        gridExportMenuItem.Visible = string.Equals(Data, "True");
                    }
                    else
                    {
                        // Hits on headers or empty grid area disable the items, but export
                        // visibility keeps whatever the last cell click set.
                        gridPasteMenuItem.Enabled = false;
                        gridCopyMenuItem.Enabled = false;
                        gridSelectMenuItem.Enabled = false;
                        gridCloseMenuItem.Visible = false;
                        gridRefreshMenuItem.Visible = false;
                    }
                }
            }
            catch
            {
                // errorCount is a form field, so it grows with each failed right-click for the
                // life of the form.
                errorCount = errorCount + 1;
                Messaging.ShowWarningAlert(Helper.C("An error occurred while updating status.Message:{1} Retry count:{0}.", errorCount, 1, 4000, DevComponents.DotNetBar.Controls.eDesktopAlertColor.Yellow, DevComponents.DotNetBar.Controls.eAlertPosition.BottomRight));
            }
        }
        private void BrowserDocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            // Acts only when the control shows about:blank, removing target="_blank" from every
            // anchor so those links no longer ask for a new window.
            if ("about:blank".Equals(browser.Url.ToString()))
            {
                foreach (HtmlElement el in browser.Document.GetElementsByTagName("a"))
                {
                    if ("_blank".Equals(el.GetAttribute("target")))
                    {
                        el.RemoveAttribute("target");
                    }
                }
                return;
            }
        }
        private void OnRefreshTick(object sender, EventArgs e)
        {
            // Skips all work on ticks that arrive while the application is shutting down.
            if (Common.AppIsClosing)
                return;
            try
            {
                // These record which sort to reapply to "Original Date" and "StatusDate" after the
                // reload; None means no re-sort.
                SortOrder newSort0 = SortOrder.None, newSort1 = SortOrder.None;
                // A value of zero means the countdown has expired; otherwise the else branch
                // decrements it by one per tick.
                if (refreshControl.circularProgressRefresh.Value == 0)
                {
                    refreshControl.buttonRefreshGrid.Visible = true;
                    try
                    {
                        // Maps the current order to a follow-up order. For example, if the grid is
                        // Ascending, it re-sorts its column ascending and sets newSort0 to
                        // Descending, which later sorts "Original Date" ascending. If a throw
                        // occurs anywhere in this try, the later steps here are skipped, including
                        // the row capture, so the old indices stay.
                        switch (dataGrid.SortOrder)
                        {
                            case SortOrder.None:
                                newSort0 = SortOrder.Ascending;
                                break;

                            case SortOrder.Ascending:
                                newSort0 = SortOrder.Descending;
                                dataGrid.Sort(dataGrid.SortedColumn, ListSortDirection.Ascending);
                                break;

                            case SortOrder.Descending:
                                newSort0 = SortOrder.None;
                                dataGrid.Sort(dataGrid.SortedColumn, ListSortDirection.Descending);
                                break;
                        }

                        switch (recordGrid.SortOrder)
                        {
                            case SortOrder.None:
                                newSort1 = SortOrder.Ascending;
                                break;

                            case SortOrder.Ascending:
                                newSort1 = SortOrder.Descending;
                                recordGrid.Sort(recordGrid.SortedColumn, ListSortDirection.Ascending);
                                break;

                            case SortOrder.Descending:
                                newSort1 = SortOrder.None;
                                recordGrid.Sort(recordGrid.SortedColumn, ListSortDirection.Descending);
                                break;
                        }

                        // Saves the current row index before the reload so it can be restored
                        // afterwards.
                        if (dataGrid.CurrentRow != null)
                        {
                            leftRowCount = dataGrid.CurrentRow.Index;
                        }
                        if (recordGrid.CurrentRow != null)
                        {
                            // Despite its name, expiryDays holds the record grid's current row
                            // index.
                            expiryDays = recordGrid.CurrentRow.Index;
                        }
                    }
                    catch { }

                    // The restore steps below use indices captured before this call.
                    LoadStatusGrids();

                    if (leftRowCount >= 0)
                    {
                        try
                        {
                            // If the reload returns fewer rows, the index is out of range and this
                            // throws. For example, a saved index of 10 with 5 rows resets
                            // leftRowCount to 0 and clears the selection.
                            dataGrid.CurrentCell = dataGrid.Rows[leftRowCount].Cells["Original Date"];
                        }
                        catch
                        {
                            leftRowCount = 0;
                            dataGrid.ClearSelection();
                        }
                    }
                    else
                    {
                        dataGrid.ClearSelection();
                    }

                    if (expiryDays >= 0)
                    {
                        try
                        {
                            recordGrid.CurrentCell = recordGrid.Rows[expiryDays].Cells["StatusDate"];
                        }
                        catch
                        {
                            expiryDays = 0;
                            recordGrid.ClearSelection();
                        }
                    }
                    else
                    {
                        recordGrid.ClearSelection();
                        // A negative saved index also drops the current cell, not just the
                        // selection.
                        recordGrid.CurrentCell = null;
                    }

                    // Traced from the first switch: None leads to "Original Date" sorted
                    // descending, Ascending leads to ascending, and Descending leaves the reloaded
                    // order untouched.
                    switch (newSort0)
                    {
                        case SortOrder.Ascending:
                            dataGrid.Sort(dataGrid.Columns["Original Date"], ListSortDirection.Descending);
                            break;

                        case SortOrder.Descending:
                            dataGrid.Sort(dataGrid.Columns["Original Date"], ListSortDirection.Ascending);
                            break;
                        case SortOrder.None:
                            break;
                    }
                    switch (newSort1)
                    {
                        case SortOrder.Ascending:
                            recordGrid.Sort(recordGrid.Columns["StatusDate"], ListSortDirection.Descending);
                            break;

                        case SortOrder.Descending:
                            recordGrid.Sort(recordGrid.Columns["StatusDate"], ListSortDirection.Ascending);
                            break;
                        case SortOrder.None:
                            break;
                    }
                    // Restarts the countdown at RefreshInterval and keeps the seconds text in step
                    // with it.
                    refreshControl.circularProgressRefresh.Value = refreshControl.RefreshInterval;
                    refreshControl.textBoxSeconds.Text = Convert.ToString(refreshControl.RefreshInterval);
                    
                }
                else
                {
                    refreshControl.circularProgressRefresh.Value = (refreshControl.circularProgressRefresh.Value) - 1;
                    // The text is parsed back to a number. Non-numeric text throws into the empty
                    // catch after the progress value has already been decremented.
                    refreshControl.textBoxSeconds.Text = Convert.ToString(Convert.ToInt32(refreshControl.textBoxSeconds.Text) - 1);
                }
            }
            catch////deliberately not displaying error here -- and not logging to the error table
            {
            }
            try
            {
                // Runs on every tick regardless of the countdown. It restores only dataGrid's row,
                // with no sort handling.
                if (refreshControl.AutoRefresh)
                {
                    try
                    {
                        if (dataGrid.CurrentRow != null)
                        {
                            leftRowCount = dataGrid.CurrentRow.Index;
                        }
                    }
                    catch { }

                    LoadStatusGrids();

                    if (leftRowCount >= 0)
                    {
                        try
                        {
                            dataGrid.CurrentCell = dataGrid.Rows[leftRowCount].Cells["Original Date"];
                        }
                        catch
                        {
                            // Unlike the countdown path, a failed restore here resets the index
                            // without clearing the selection.
                            leftRowCount = 0;
                        }
                    }

                    // Clearing the flag makes this reload happen once for each time AutoRefresh is
                    // set.
                    refreshControl.AutoRefresh = false;
                }
            }
            catch
            {
            }
        }

        #endregion
    }
}
