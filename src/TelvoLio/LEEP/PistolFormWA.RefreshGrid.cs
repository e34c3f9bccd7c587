/*
 * Handles the two grids and the hosted web page: a mouse-down copies fields of the current
 * `dataGridView` row into page elements, a click reloads firearms, and a completed page load walks
 * the page's inputs. `RefreshGrid` reloads the statuses in `dataGridViewTwo`, keeping the selected
 * row and sort direction, and counts down the progress and seconds boxes. `loadLimit` is shared
 * state: it holds the row index of `dataGridViewTwo` across each reload. Every handler swallows
 * exceptions, so a failure partway through ends that handler and leaves the steps already done in
 * place.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using System.Data.SqlClient;
using SortOrder = System.Windows.Forms.SortOrder;
using System.Data.SqlTypes;
using System.Collections;
using System.ComponentModel;
using System.Net.NetworkInformation;
using AuthorizeNet;
using AuthorizeNet.Api.Contracts.V1;
using AuthorizeNet.Api.Controllers;
using PdfExport;

namespace TelvoLio.LEEP
{
    public partial class PistolFormWA : DevComponents.DotNetBar.OfficeForm
    {
        private void GridMouseDown2(object sender,
                                    System.Windows.Forms.MouseEventArgs e)
        {
            try
            {
                // The hit test runs on `dataGridViewTwo`, while the values below come from the
                // current cell of `dataGridView`.
                DataGridView.HitTestInfo hitInfo =
                    dataGridViewTwo.HitTest(e.X, e.Y);
                if (hitInfo.Type == DataGridViewHitTestType.Cell)
                {
                    // Set only when the press lands on a cell; a press on a header or empty area
                    // keeps the previous index.
                    hoveredRowIndex = hitInfo.RowIndex;
                }

                // With no current cell this throws, the catch ends the handler, and nothing on the
                // page changes.
                int rowIndex = dataGridView.CurrentCell.RowIndex;
                // Each column is picked by an index read from `ResourceBlob`; a null cell value
                // throws on `ToString` and ends the handler.
                string recordId =
                    dataGridView.Rows[rowIndex]
                            .Cells[ResourceBlob.ReadInt32(51308)]
                            .Value
                            .ToString();
                string selectValue =
                    dataGridView.Rows[rowIndex]
                            .Cells[ResourceBlob.ReadInt32(51312)]
                            .Value
                            .ToString();
                string lastFieldValue =
                    dataGridView.Rows[rowIndex]
                            .Cells[ResourceBlob.ReadInt32(51316)]
                            .Value
                            .ToString();
                string secondFieldValue =
                    dataGridView.Rows[rowIndex]
                            .Cells[ResourceBlob.ReadInt32(51320)]
                            .Value
                            .ToString();
                string category =
                    dataGridView.Rows[rowIndex]
                            .Cells[ResourceBlob.ReadInt32(51324)]
                            .Value
                            .ToString();
                string nameValue =
                    dataGridView.Rows[rowIndex]
                            .Cells[ResourceBlob.ReadInt32(51328)]
                            .Value
                            .ToString();

                // `recordId` must be an integer string, or `Convert.ToInt32` throws a
                // `FormatException` and no page fields are written.
                string lookupResult = dataAccess.GetLookupValue(
                    StringTable.GetString(61220), Convert.ToInt32(recordId),
                    ResourceBlob.ReadInt32(51332), "", "", "");

                // Writes a default value first, so a category matching none of the cases below
                // still leaves a known value in this element.
                browser.Document.GetElementById(StringTable.GetString(61376))
                    .SetAttribute(StringTable.GetString(3105),
                        StringTable.GetString(29744));

                // Two categories share one value and a third gets another; any other category
                // keeps the default set just above.
                if (category == StringTable.GetString(46750) ||
                    category == StringTable.GetString(46763))
                {
                    browser.Document.GetElementById(StringTable.GetString(61376))
                        .SetAttribute(StringTable.GetString(3105),
                            StringTable.GetString(43568));
                }
                else if (category == StringTable.GetString(46733))
                {
                    browser.Document.GetElementById(StringTable.GetString(61376))
                        .SetAttribute(StringTable.GetString(3105),
                            StringTable.GetString(43573));
                }

                browser.Document.GetElementById(StringTable.GetString(61439))
                    .SetAttribute(StringTable.GetString(3105), secondFieldValue);

                // Runs after the plain text fields are written and before the element that depends
                // on the lookup result.
                SelectDropdownValue(selectValue);
                FindExactNameMatch(nameValue);

                // Only two lookup results are recognised; unlike the category element, this one
                // gets no default, so any other result leaves its previous value.
                if (lookupResult == StringTable.GetString(61498))
                {
                    browser.Document.GetElementById(StringTable.GetString(61514))
                        .SetAttribute(StringTable.GetString(3105),
                            StringTable.GetString(61575));
                }
                else if (lookupResult == StringTable.GetString(61505))
                {
                    browser.Document.GetElementById(StringTable.GetString(61514))
                        .SetAttribute(StringTable.GetString(3105),
                            StringTable.GetString(61582));
                }

                browser.Document.GetElementById(StringTable.GetString(61589))
                    .SetAttribute(StringTable.GetString(3105), lastFieldValue);
            }
            catch
            {
            }
        }

        private void GridMouseClick(object sender,
                                    System.Windows.Forms.MouseEventArgs e)
        {
            // Reloads only when `dataGridView` has a current cell; exceptions from `LoadFirearms`
            // are dropped.
            if (dataGridView.CurrentCell != null)
            {
                try
                {
                    LoadFirearms();
                }
                catch
                {
                }
            }
        }

        private void BrowserDocumentCompleted(object sender,
                                              System.Windows.Forms
                                                  .WebBrowserDocumentCompletedEventArgs
                                                  e)
        {
            // `string.Equals` is ordinal and case-sensitive, so the URL must match exactly for the
            // inputs to be walked.
            if (browser.Url.ToString().Equals(StringTable.GetString(40672)))
            {
                System.Collections.IEnumerator enumerator = browser.Document
                    .GetElementsByTagName("INPUT").GetEnumerator();
                try
                {
                    while (enumerator.MoveNext())
                    {
                        HtmlElement input = (HtmlElement)enumerator.Current;
                        // `StartsWith` without a comparison argument is culture-sensitive and
                        // case-sensitive.
                        if (input.GetAttribute("type").StartsWith("hidden"))
                        {
                            object value = input.GetAttribute("Value");
                        }
                    }
                }
                finally
                {
                    // Disposes the enumerator when it supports `IDisposable`, as a `foreach` loop
                    // would.
                    IDisposable disposable = enumerator as IDisposable;
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }
                }
            }
        }

        private void RefreshGrid(object sender, System.EventArgs e)
        {
            // The ordinal comparison means only the exact lowercase text returns early; the
            // handler then does nothing.
            if (string.Equals(SessionSettings.LogLevel, "verbose"))
            {
                return;
            }

            try
            {
                // Saves the selected row before the reload so it can be selected again afterwards.
                if (dataGridViewTwo.CurrentCell != null)
                {
                    loadLimit = dataGridViewTwo.CurrentCell.RowIndex;
                }

                SortOrder masterTablePriorSortOrder = SortOrder.None;
                // The main reload runs only when the progress value is 0.
                if (refreshPanel.circularProgressRefresh.Value == 0)
                {
                    refreshPanel.buttonRefreshGrid.Visible = true;
                    try
                    {
                        // Records the grid's current direction and re-sorts the old column that
                        // way before reloading, so the reload keeps it. With no sort, the grid
                        // ends up descending after the reload.
                        switch (dataGridViewTwo.SortOrder)
                        {
                            case SortOrder.None:
                                // No current sort maps to Descending, so the sort after the reload
                                // makes the grid descending on the named column.
                                masterTablePriorSortOrder = SortOrder.Descending;
                                break;
                            case SortOrder.Ascending:
                                masterTablePriorSortOrder = SortOrder.Ascending;
                                dataGridViewTwo.Sort(
                                    dataGridViewTwo.SortedColumn,
                                    System.ComponentModel.ListSortDirection
                                        .Ascending);
                                break;
                            case SortOrder.Descending:
                                masterTablePriorSortOrder = SortOrder.Descending;
                                dataGridViewTwo.Sort(
                                    dataGridViewTwo.SortedColumn,
                                    System.ComponentModel.ListSortDirection
                                        .Descending);
                                break;
                        }
                    }
                    catch
                    {
                    }

                    LoadStatuses();
                    // A saved index outside the reloaded rows throws. For example, with
                    // `loadLimit` at 7 and 5 rows after the reload, the catch sets `loadLimit` to
                    // 0 and clears the selection.
                    if (loadLimit >= 0)
                    {
                        try
                        {
                            dataGridViewTwo.CurrentCell =
                                dataGridViewTwo.Rows[loadLimit]
                                    .Cells[StringTable.GetString(6693)];
                        }
                        catch
                        {
                            loadLimit = 0;
                            dataGridViewTwo.ClearSelection();
                        }
                    }
                    else
                    {
                        dataGridViewTwo.ClearSelection();
                    }

                    // Re-applies the remembered direction to the column named by `StringTable`.
                    // The `None` case leaves the order as the reload produced it.
                    switch (masterTablePriorSortOrder)
                    {
                        case SortOrder.Ascending:
                            dataGridViewTwo.Sort(
                                dataGridViewTwo.Columns[StringTable.GetString(6693)],
                                System.ComponentModel.ListSortDirection.Ascending);
                            break;
                        case SortOrder.Descending:
                            dataGridViewTwo.Sort(
                                dataGridViewTwo.Columns[StringTable.GetString(6693)],
                                System.ComponentModel.ListSortDirection.Descending);
                            break;
                        case SortOrder.None:
                            break;
                    }

                    // Runs after the selection is restored and the sort applied.
                    LoadFirearms();
                    DevComponents.DotNetBar.Controls.CircularProgress progress =
                        refreshPanel.circularProgressRefresh;
                    // Both counters drop by one. A seconds box holding text that is not an integer
                    // throws here; the reload has already happened by then, and the exception is
                    // swallowed.
                    progress.Value = progress.Value - 1;
                    DevComponents.DotNetBar.Controls.TextBoxX secondsBox =
                        refreshPanel.textBoxSeconds;
                    int seconds =
                        Convert.ToInt32(refreshPanel.textBoxSeconds.Text) - 1;
                    secondsBox.Text = seconds.ToString();
                }
            }
            catch
            {
            }

            // Runs independently of the block above, whenever the refresh panel is visible, even
            // on a call where the main reload already ran.
            try
            {
                if (refreshPanel.Visible)
                {
                    try
                    {
                        // Re-reads the current row, since the first block may have moved or
                        // cleared the selection.
                        if (dataGridViewTwo.CurrentCell != null)
                        {
                            loadLimit = dataGridViewTwo.CurrentCell.RowIndex;
                        }
                    }
                    catch
                    {
                    }

                    LoadStatuses();
                    if (loadLimit >= 0)
                    {
                        try
                        {
                            // `LoadFirearms` runs only when the saved row can be selected again.
                            dataGridViewTwo.CurrentCell =
                                dataGridViewTwo.Rows[loadLimit]
                                    .Cells[StringTable.GetString(6693)];
                            LoadFirearms();
                        }
                        catch
                        {
                            // Unlike the first block, a failed restore here resets `loadLimit` to
                            // 0 but does not clear the selection.
                            loadLimit = 0;
                        }
                    }

                    // Hiding the panel makes later calls skip this block until the panel is shown
                    // again.
                    refreshPanel.Visible = false;
                }
            }
            catch
            {
            }
        }
    }
}
