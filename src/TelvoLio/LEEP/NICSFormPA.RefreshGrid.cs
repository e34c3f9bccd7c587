/*
 * Fills a web page's incident form from the selected firearms grid row, removes a class from
 * case-list tables on one subscriber page, and drives a countdown that reloads the status grid.
 * RefreshGrid is called repeatedly. Each call either steps the progress ring and seconds box down
 * by one or, once the ring reads zero, reloads the status list and pending firearms, restores the
 * selected row and sort, and resets the countdown. gridRowIndex carries the selected row across a
 * reload. A checked auto-refresh box forces one extra reload and is then cleared.
 */
using TelvoLio.Controls;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using PdfExport;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace TelvoLio.LEEP
{
    public partial class NICSFormPA : OfficeForm
    {
        private void HandleGridMouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                // Only a hit on a cell updates DisplayIndex, so clicks on headers or empty space
                // leave it unchanged. The values below come from firearmsGrid's current row, not
                // from the row under the pointer.
                DataGridView.HitTestInfo hitTestInfo = grid.HitTest(e.X, e.Y);
                if (hitTestInfo.Type == DataGridViewHitTestType.Cell)
                    DisplayIndex = hitTestInfo.RowIndex;
                int currentRow = firearmsGrid.CurrentRow.Index;
                DataGridViewCellCollection cells = firearmsGrid.Rows[currentRow].Cells;
                // Column positions come from ResourceBlob, and each value has StringTable entries
                // removed before it is written to the page.
                string incidentType = cells[ResourceBlob.ReadInt32(36676)].Value.ToString();
                string incidentDesc = cells[ResourceBlob.ReadInt32(36680)].Value.ToString()
                    .Replace(StringTable.Get(8183), string.Empty)
                    .Replace(StringTable.Get(31207), string.Empty);
                string histIssues = cells[ResourceBlob.ReadInt32(36684)].Value.ToString()
                    .Replace(StringTable.Get(8183), string.Empty)
                    .Replace(StringTable.Get(31207), string.Empty)
                    .Replace(StringTable.Get(1196), string.Empty);
                // Only the history field gets a default; an empty description or date is written
                // as empty.
                if (histIssues == string.Empty)
                    histIssues = "None Listed";
                string incidentDate = cells[ResourceBlob.ReadInt32(36692)].Value.ToString()
                    .Replace(StringTable.Get(8183), string.Empty)
                    .Replace(StringTable.Get(31207), string.Empty)
                    .Replace(StringTable.Get(1196), string.Empty);
                // Fields are set one at a time, so if a lookup fails partway, the earlier fields
                // keep their new values and the rest are skipped by the empty catch.
                this.browser.Document.GetElementById("ctl00_Body_IncidentType").SetAttribute("value", incidentType);
                this.browser.Document.GetElementById("ctl00_Body_IncidentDesc").SetAttribute("value", incidentDesc);
                this.browser.Document.GetElementById("ctl00_Body_HistIssues").SetAttribute("value", histIssues);
                this.browser.Document.GetElementById("ctl00_Body_IncidentDate").SetAttribute("value", incidentDate);
            }
            catch
            {
            }
        }

        private void HandleBrowserDocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            // Runs only for one exact page address; any other completed navigation leaves the page
            // untouched.
            if (!(this.browser.Url.ToString() == "https://leep2.nicsnext.fbi.gov/SubscriberManagement.aspx"))
                return;
            foreach (HtmlElement element in this.browser.Document.GetElementsByTagName("table"))
            {
                // Clearing className removes the GlobalCaseList class from every matching table,
                // so styles keyed on that class no longer apply.
                if (element.GetAttribute("className") == "GlobalCaseList")
                {
                    element.SetAttribute("className", "");
                }
            }
        }

        private void RefreshGrid(object sender, EventArgs e)
        {
            // Nothing happens while closing or when the logged-in flag is null.
            if (LEEPMain.blnClosing || LEEPMain.blnUserLoggedIn == null)
                return;
            try
            {
                if (grid.CurrentRow != null)
                {
                    // Saved before the reload so the same row position can be reselected
                    // afterward.
                    gridRowIndex = grid.CurrentRow.Index;
                }
                SortOrder sortOrder = SortOrder.Ascending;
                // A ring at zero means the countdown has run out and a reload is due.
                if (this.refreshPanel.circularProgressRefresh.Value == 0)
                {
                    refreshPanel.buttonRefreshGrid.Enabled = false;
                    try
                    {
                        // Re-applies the grid's current sort before reloading and stores its
                        // direction in sortOrder. For example, an Ascending grid is re-sorted
                        // ascending now and by Expiration ascending after the reload. An unsorted
                        // grid ends up ascending.
                        switch (grid.SortOrder)
                        {
                            case SortOrder.None:
                                sortOrder = SortOrder.Ascending;
                                break;
                            case SortOrder.Ascending:
                                sortOrder = SortOrder.Ascending;
                                grid.Sort(grid.SortedColumn, ListSortDirection.Ascending);
                                break;
                            case SortOrder.Descending:
                                sortOrder = SortOrder.Descending;
                                grid.Sort(grid.SortedColumn, ListSortDirection.Descending);
                                break;
                        }
                    }
                    catch
                    {
                    }
                    LoadStatusList();
                    // If the saved index no longer exists after the reload, for example row 7 when
                    // only 5 rows load, the catch resets it to 0 and clears the selection.
                    if (gridRowIndex > ResourceBlob.ReadInt32(36724))
                    {
                        try
                        {
                            grid.CurrentCell = grid.Rows[gridRowIndex].Cells["Expiration"];
                        }
                        catch
                        {
                            gridRowIndex = 0;
                            grid.ClearSelection();
                        }
                    }
                    else
                        grid.ClearSelection();
                    // sortOrder can only be Ascending or Descending here, so the grid is always
                    // re-sorted by Expiration after the reload and the None branch never runs.
                    switch (sortOrder)
                    {
                        case SortOrder.Ascending:
                            grid.Sort(grid.Columns["Expiration"], ListSortDirection.Ascending);
                            break;
                        case SortOrder.Descending:
                            grid.Sort(grid.Columns["Expiration"], ListSortDirection.Descending);
                            break;
                        case SortOrder.None:
                            break;
                    }
                    LoadPendingFirearms();
                    // Restarts the countdown, with the ring back at its maximum and the seconds
                    // box at 5.
                    LEEPMain.circularProgressRefreshValue(this.refreshPanel.circularProgressRefresh, this.refreshPanel.circularProgressRefresh.Maximum);
                    LEEPMain.textBoxSecondsSetText(this.refreshPanel.textBoxSeconds, 5);
                }
                else
                {
                    LEEPMain.circularProgressRefreshValue(this.refreshPanel.circularProgressRefresh, this.refreshPanel.circularProgressRefresh.Value - 1);
                    // Both values drop by one per call. If the box text is not a number, Convert
                    // throws after the ring has already been decremented, and the outer catch ends
                    // this block.
                    LEEPMain.textBoxSecondsSetText(this.refreshPanel.textBoxSeconds, Convert.ToInt32(this.refreshPanel.textBoxSeconds.Text) - 1);
                }
            }
            catch
            {
            }
            try
            {
                // This block runs after the countdown block on every call, even when that block
                // threw. So when the countdown hits zero and auto-refresh is checked, the status
                // list loads twice in one call.
                if (this.refreshPanel.checkBoxAutoRefresh.Checked)
                {
                    try
                    {
                        if (grid.CurrentRow != null)
                            gridRowIndex = grid.CurrentRow.Index;
                    }
                    catch
                    {
                    }
                    LoadStatusList();
                    if (gridRowIndex > ResourceBlob.ReadInt32(36748))
                    {
                        try
                        {
                            grid.CurrentCell = grid.Rows[gridRowIndex].Cells["Expiration"];
                            // Pending firearms load here only when the row restore succeeds; a
                            // failed or skipped restore leaves them as they were.
                            LoadPendingFirearms();
                        }
                        catch
                        {
                            gridRowIndex = 0;
                        }
                    }
                    // Unchecking makes auto-refresh a one-shot request rather than a standing
                    // setting.
                    this.refreshPanel.checkBoxAutoRefresh.Checked = false;
                }
            }
            catch
            {
            }
        }
    }
}
