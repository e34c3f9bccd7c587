/*
 * Drives a form's two grids, its right-click menu and its countdown refresh. A timer handler
 * counts a circular progress bar and a seconds box down by one per tick. At zero it reloads data
 * through LoadStatusList and resets the countdown. A separate RefreshRequested flag on the refresh
 * control forces one extra reload. Across each reload the grids keep their current row through the
 * listSortCount and detailSortCount fields, and keep their sort direction. The mouse handler sets
 * menu item visibility and checks from the clicked detail row.
 */
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using TelvoLio.Controls;
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
#pragma warning disable CA1416
#pragma warning disable CS8600
#pragma warning disable CS8602
#pragma warning disable CS8604

namespace TelvoLio.LEEP;

public partial class NICSFormCO : OfficeForm
{
    private void OnGridMouseDown(object sender, MouseEventArgs e)
    {
        try
        {
            // Only right clicks change the menu; other buttons leave it as it is.
            if (e.Button == MouseButtons.Right)
            {
                DataGridView.HitTestInfo hitTestInfo = detailGrid.HitTest(e.X, e.Y);
                if (hitTestInfo.Type == DataGridViewHitTestType.Cell)
                {
                    // Selecting only the hit row makes SelectedRows[0] the clicked row, so the id
                    // read from its first cell matches the click.
                    detailGrid.ClearSelection();
                    detailGrid.Rows[hitTestInfo.RowIndex].Selected = true;
                    int value = System.Convert.ToInt32(detailGrid.Rows[detailGrid.SelectedRows[0].Index].Cells[0].Value);
                    string permissions = dataAccess.GetPermissions(value).ToString();
                    menuFilterItem.Visible = true;
                    menuExportItem.Visible = true;
                    menuHideItem.Visible = true;
                    menuDetailItem.Checked = true;
                    menuRefreshItem.Checked = Global.AutoRefresh;
                    // The sort item is checked only when the permissions text equals this exact
                    // value. The else branch does not change it.
                    menuSortItem.Checked = permissions == "32480";
                }
                else
                {
                    menuFilterItem.Visible = false;
                    menuExportItem.Visible = false;
                    menuHideItem.Visible = false;
                    menuDetailItem.Checked = false;
                    menuRefreshItem.Checked = false;
                }
            }
        }
        catch
        {
            // Any failure in this handler adds 125 to errorCount and shows the alert that
            // Program.audit builds with the new total.
            errorCount += 125L;
            Program.audit("", errorCount, 0, 0, eDesktopAlertColor.Default, eAlertPosition.BottomRight).Show();
        }
    }

    private void OnBrowserDocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
    {
        // Only runs when the loaded document has an empty title.
        if (browser.Document!.Title == "")
        {
            IEnumerator enumerator = default(IEnumerator);
            try
            {
                for (enumerator = browser.Document!.GetElementsByTagName("iframe")!.GetEnumerator(); enumerator.MoveNext();)
                {
                    HtmlElement htmlElement = (HtmlElement)enumerator.Current;
                    // Only the iframe whose name attribute is exactly "wb_dxfFrame" has its
                    // contentWindow member invoked.
                    if (htmlElement.GetAttribute("name").Equals("wb_dxfFrame"))
                    {
                        object expression = htmlElement.InvokeMember("contentWindow");
                    }
                }
            }
            finally
            {
                // The enumerator is disposed in finally, so the loop can end early or throw
                // without skipping disposal.
                if (enumerator is IDisposable disposable)
                {
                    disposable.Dispose();
                }
            }
        }
    }

    private void OnRefreshTick(object sender, EventArgs e)
    {
        // An empty Global.DefaultState stops the tick before any countdown or reload.
        if (Global.DefaultState == "")
        {
            return;
        }
        try
        {
            SortOrder sortOrder = SortOrder.Ascending;
            SortOrder sortOrder2 = SortOrder.Ascending;
            int seconds;
            // The countdown has reached zero, so this tick reloads instead of decrementing.
            if (refreshControl.circularProgressRefresh.Value == 0)
            {
                refreshControl.buttonRefreshGrid.Tag = 0;
                try
                {
                    // Each grid's current direction is saved, then the grid is sorted the opposite
                    // way on the same column before reloading. SortOrder.None saves None and skips
                    // the sort.
                    switch (recordGrid.SortOrder)
                    {
                        case SortOrder.None:
                            sortOrder = SortOrder.None;
                            break;
                        case SortOrder.Ascending:
                            sortOrder = SortOrder.Ascending;
                            recordGrid.Sort(recordGrid.SortedColumn, ListSortDirection.Descending);
                            break;
                        case SortOrder.Descending:
                            sortOrder = SortOrder.Descending;
                            recordGrid.Sort(recordGrid.SortedColumn, ListSortDirection.Ascending);
                            break;
                    }
                    switch (detailGrid.SortOrder)
                    {
                        case SortOrder.None:
                            sortOrder2 = SortOrder.None;
                            break;
                        case SortOrder.Ascending:
                            sortOrder2 = SortOrder.Ascending;
                            detailGrid.Sort(detailGrid.SortedColumn, ListSortDirection.Descending);
                            break;
                        case SortOrder.Descending:
                            sortOrder2 = SortOrder.Descending;
                            detailGrid.Sort(detailGrid.SortedColumn, ListSortDirection.Ascending);
                            break;
                    }
                    // The row indices are stored in fields so they outlast the reload. A null
                    // CurrentRow keeps the value from an earlier tick.
                    if (recordGrid.CurrentRow != null)
                    {
                        listSortCount = recordGrid.CurrentRow.Index;
                    }
                    if (detailGrid.CurrentRow != null)
                    {
                        detailSortCount = detailGrid.CurrentRow.Index;
                    }
                }
                catch
                {
                }
                LoadStatusList();
                // Index 0 is never restored; that case only clears the selection. For example, a
                // saved row 4 becomes the current cell again if the reloaded grid has at least
                // five rows. Otherwise the indexer throws, and the catch resets the count to 0.
                if (listSortCount > 0)
                {
                    try
                    {
                        recordGrid.CurrentCell = recordGrid.Rows[listSortCount].Cells["ListColumn"];
                    }
                    catch
                    {
                        listSortCount = 0;
                        recordGrid.ClearSelection();
                    }
                }
                else
                {
                    recordGrid.ClearSelection();
                }
                if (detailSortCount > 0)
                {
                    try
                    {
                        detailGrid.CurrentCell = detailGrid.Rows[detailSortCount].Cells["DetailColumn"];
                    }
                    catch
                    {
                        detailSortCount = 0;
                        detailGrid.ClearSelection();
                    }
                }
                else
                {
                    detailGrid.ClearSelection();
                    detailGrid.CurrentCell = null;
                }
                // The saved direction is reapplied on ListColumn, not on whatever column was
                // sorted before the reload. None leaves the grid unsorted.
                switch (sortOrder)
                {
                    case SortOrder.Ascending:
                        recordGrid.Sort(recordGrid.Columns["ListColumn"], ListSortDirection.Ascending);
                        break;
                    case SortOrder.Descending:
                        recordGrid.Sort(recordGrid.Columns["ListColumn"], ListSortDirection.Descending);
                        break;
                    case SortOrder.None:
                        break;
                }
                switch (sortOrder2)
                {
                    case SortOrder.Ascending:
                        detailGrid.Sort(detailGrid.Columns["DetailColumn"], ListSortDirection.Ascending);
                        break;
                    case SortOrder.Descending:
                        detailGrid.Sort(detailGrid.Columns["DetailColumn"], ListSortDirection.Descending);
                        break;
                    case SortOrder.None:
                        break;
                }
                // Resets both displays to Interval. For example, with Interval 30, thirty more
                // ticks bring the bar back to 0 and the thirty-first tick reloads again.
                refreshControl.circularProgressRefresh.Value = refreshControl.Interval;
                seconds = refreshControl.Interval;
                refreshControl.textBoxSeconds.Text = seconds.ToString();
            }
            else
            {
                refreshControl.circularProgressRefresh.Value = refreshControl.circularProgressRefresh.Value - 1;
                // The seconds count is parsed back from the text box. Non-numeric text throws into
                // the empty catch after the bar has already been decremented.
                seconds = System.Convert.ToInt32(refreshControl.textBoxSeconds.Text) - 1;
                refreshControl.textBoxSeconds.Text = seconds.ToString();
            }
        }
        catch
        {
        }
        try
        {
            // A requested refresh is handled on the same tick as the countdown, even right after a
            // zero-count reload. It restores only the record grid's row.
            if (refreshControl.RefreshRequested)
            {
                try
                {
                    if (recordGrid.CurrentRow != null)
                    {
                        listSortCount = recordGrid.CurrentRow.Index;
                    }
                }
                catch
                {
                }
                LoadStatusList();
                if (listSortCount > 0)
                {
                    try
                    {
                        recordGrid.CurrentCell = recordGrid.Rows[listSortCount].Cells["ListColumn"];
                    }
                    catch
                    {
                        listSortCount = 0;
                    }
                }
                // The flag is cleared only after the reload succeeds. If LoadStatusList throws,
                // the flag stays set and the next tick retries.
                refreshControl.RefreshRequested = false;
            }
        }
        catch
        {
        }
    }
}
