/*
 * Handles context-menu setup, help-page loading, the grid refresh countdown and one data load for
 * NICSFormIL. ShowContextMenu configures menu items from a hit test on dataGrid.
 * OnDocumentCompleted acts on elements of a loaded help page. The RefreshGrids handler counts down
 * a circular progress control, and when it reaches zero or a pending flag is set, it reloads both
 * grids through the parameterless RefreshGrids overload. Around that reload it saves and restores
 * the current rows and sort orders. The saved row indices live in the form fields maxRecordCount
 * and alertDurationSeconds, which the handler both writes and reads across calls.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using PdfExport;

namespace TelvoLio.LEEP
{
public partial class NICSFormIL : OfficeForm
{
            private void ShowContextMenu(object sender, MouseEventArgs e)
            {
                try
                {
                    // The pressed mouse button is compared as an integer with a value read from
                    // ResourceBlob. Any other button leaves the menu items unchanged.
                    if ((int)e.Button == ResourceBlob.ReadInt32(26496))
                    {
                        DataGridView.HitTestInfo hitTestInfo = dataGrid.HitTest(e.X, e.Y);
                        // The hit-test type is compared with another stored value. The first
                        // branch handles that kind of hit and the else branch handles every other
                        // hit on the grid.
                        if ((int)hitTestInfo.Type == ResourceBlob.ReadInt32(26500))
                        {
                            // When the stored flag is nonzero, ClearSelection followed by
                            // selecting the hit row leaves exactly that row in SelectedRows. If
                            // nothing ends up selected, indexing SelectedRows throws and the catch
                            // below reports it.
                            dataGrid.ClearSelection();
                            dataGrid.Rows[hitTestInfo.RowIndex].Selected = (ResourceBlob.ReadInt32(26504) != 0);
                            DataGridViewRow dataGridViewRow = dataGrid.Rows[dataGrid.SelectedRows[ResourceBlob.ReadInt32(26508)].Index];
                            // The cell value becomes the record key passed to GetRecordStatus. A
                            // non-numeric value makes Convert throw into the catch.
                            int rowIndex = Convert.ToInt32(dataGridViewRow.Cells[ResourceBlob.ReadInt32(26512)].Value);
                            String DOMAIN = dataAccess.GetRecordStatus(rowIndex).ToString();
                            this.menuItemSelectAll.Visible = (ResourceBlob.ReadInt32(26516) != 0);
                            this.menuItemCopy.Visible = (ResourceBlob.ReadInt32(26520) != 0);
                            this.menuItemExport.Visible = (ResourceBlob.ReadInt32(26524) != 0);
                            this.menuItemPrint.Enabled = (ResourceBlob.ReadInt32(26528) != 0);
                            // The remove item is enabled only when the permission flag is 1 and
                            // the stored value, read as unsigned, is 0, because 1 > x holds only
                            // for x = 0 and 0 > x never holds. For example, with CanDeleteRecords
                            // true and a stored 0, the result is 1 > 0, so the item is enabled.
                            this.menuItemRemove.Enabled = (uint)(UserPermissions.CanDeleteRecords() ? 1 : 0) > (uint)ResourceBlob.ReadInt32(26532);
                            // The filter item follows the same unsigned comparison, using whether
                            // the record status string equals a StringTable entry.
                            this.menuItemFilter.Enabled = (uint)(DOMAIN == StringTable.GetString(38720) ? 1 : 0) > (uint)ResourceBlob.ReadInt32(26536);
                        }
                        else
                        {
                            this.menuItemSelectAll.Visible = (ResourceBlob.ReadInt32(26540) != 0);
                            this.menuItemCopy.Visible = (ResourceBlob.ReadInt32(26544) != 0);
                            this.menuItemExport.Visible = (ResourceBlob.ReadInt32(26548) != 0);
                            this.menuItemPrint.Enabled = (ResourceBlob.ReadInt32(26552) != 0);
                            this.menuItemRemove.Enabled = (ResourceBlob.ReadInt32(26556) != 0);
                        }
                    }
                }
                catch
		{
			// Any failure while building the menu increments errorCount and shows a desktop alert
			// carrying the running count, so repeated failures show rising numbers.
			errorCount += ResourceBlob.ReadInt32(26560);
			AlertMessage.Create(StringTable.GetString(38735), errorCount, ResourceBlob.ReadInt32(26564), ResourceBlob.ReadInt32(26568), (eDesktopAlertColor)ResourceBlob.ReadInt32(26572), (eAlertPosition)ResourceBlob.ReadInt32(26576)).Show();
		}
            }
	private void OnDocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            // Only a page whose title equals a StringTable entry is processed; any other page is
            // left untouched.
            if (helpBrowser.Document.Title == StringTable.GetString(40672))
            {
                // The enumerator is walked by hand, with a finally that disposes it if it
                // implements IDisposable, which is the same cleanup a foreach loop performs.
                IEnumerator enumerator = helpBrowser.Document.GetElementsByTagName(StringTable.GetString(40729)).GetEnumerator();
                try
                {
                    while (enumerator.MoveNext())
                    {
                        HtmlElement htmlElement = (HtmlElement)enumerator.Current;
                        // Each element whose attribute value contains the given substring has a
                        // member invoked with no arguments, so several matches lead to several
                        // invocations.
                        if (htmlElement.GetAttribute(StringTable.GetString(2219)).Contains(StringTable.GetString(40740)))
                        {
                            htmlElement.InvokeMember(StringTable.GetString(40775));
                        }
                    }
                }
                finally
                {
                    IDisposable disposable = enumerator as IDisposable;
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }
                }
            }
        }

        private void RefreshGrids(object sender, EventArgs e)
        {
            // When the application status equals this StringTable entry, the handler does nothing,
            // and neither the countdown nor a pending refresh advances.
            if (ApplicationState.GetStatus() == StringTable.GetString(30861))
            {
                return;
            }

            try
            {
                // These are defaults for the saved sort orders of dataGridView and dataGrid. They
                // are overwritten only when a grid's SortOrder matches one of the three switch
                // cases.
                SortOrder sortOrder = (SortOrder)ResourceBlob.ReadInt32(26580);
                SortOrder sortOrder2 = (SortOrder)ResourceBlob.ReadInt32(26584);
                int seconds;
                // A progress value of zero ends the countdown and runs a full reload. Any other
                // value only counts down one step.
                if (refreshControl.circularProgressRefresh.Value == 0)
                {
                    refreshControl.buttonRefreshGrid.ImageIndex = ResourceBlob.ReadInt32(26588);
                    try
                    {
                        // In the sorted cases, the grid is first re-sorted by its current
                        // SortedColumn. The captured order is reapplied after the reload to a
                        // fixed named column.
                        switch (dataGridView.SortOrder)
                        {
                            case SortOrder.None:
                                sortOrder = (SortOrder)ResourceBlob.ReadInt32(26592);
                                break;
                            case SortOrder.Ascending:
                                sortOrder = (SortOrder)ResourceBlob.ReadInt32(26596);
                                dataGridView.Sort(dataGridView.SortedColumn, (ListSortDirection)ResourceBlob.ReadInt32(26600));
                                break;
                            case SortOrder.Descending:
                                sortOrder = (SortOrder)ResourceBlob.ReadInt32(26604);
                                dataGridView.Sort(dataGridView.SortedColumn, (ListSortDirection)ResourceBlob.ReadInt32(26608));
                                break;
                        }
                        switch (dataGrid.SortOrder)
                        {
                            case SortOrder.None:
                                sortOrder2 = (SortOrder)ResourceBlob.ReadInt32(26612);
                                break;
                            case SortOrder.Ascending:
                                sortOrder2 = (SortOrder)ResourceBlob.ReadInt32(26616);
                                dataGrid.Sort(dataGrid.SortedColumn, (ListSortDirection)ResourceBlob.ReadInt32(26620));
                                break;
                            case SortOrder.Descending:
                                sortOrder2 = (SortOrder)ResourceBlob.ReadInt32(26624);
                                dataGrid.Sort(dataGrid.SortedColumn, (ListSortDirection)ResourceBlob.ReadInt32(26628));
                                break;
                        }
                        // The current row indices are stored, maxRecordCount for dataGridView and
                        // alertDurationSeconds for dataGrid, so those rows can be made current
                        // again after the reload.
                        if (dataGridView.CurrentRow != null)
                        {
                            maxRecordCount = dataGridView.CurrentRow.Index;
                        }
                        if (dataGrid.CurrentRow != null)
                        {
                            alertDurationSeconds = dataGrid.CurrentRow.Index;
                        }
                    }
                    catch
                    {
                    }
                    // The reload runs after the indices are captured and before they are restored.
                    // A failure during capture is ignored by the empty catch, so the reload still
                    // happens.
                    RefreshGrids();
                    // A saved index above the stored threshold becomes the current cell again. If
                    // the reloaded grid is shorter, for example a saved index of 40 with 30 rows,
                    // Rows[40] throws, and the catch resets the field and clears the selection.
                    if (maxRecordCount > ResourceBlob.ReadInt32(26632))
                    {
                        try
                        {
                            dataGridView.CurrentCell = dataGridView.Rows[maxRecordCount].Cells[StringTable.GetString(6693)];
                        }
                        catch
                        {
                            maxRecordCount = ResourceBlob.ReadInt32(26636);
                            dataGridView.ClearSelection();
                        }
                    }
                    else
                    {
                        dataGridView.ClearSelection();
                    }
                    if (alertDurationSeconds > ResourceBlob.ReadInt32(26640))
                    {
                        try
                        {
                            dataGrid.CurrentCell = dataGrid.Rows[alertDurationSeconds].Cells[StringTable.GetString(40208)];
                        }
                        catch
                        {
                            alertDurationSeconds = ResourceBlob.ReadInt32(26644);
                            dataGrid.ClearSelection();
                        }
                    }
                    else
                    {
                        // Setting CurrentCell to null, in addition to calling ClearSelection,
                        // leaves dataGrid with no current cell as well as no selection.
                        dataGrid.ClearSelection();
                        dataGrid.CurrentCell = null;
                    }
                    // The captured orders are reapplied to fixed named columns rather than to
                    // whichever column was sorted before the reload.
                    switch (sortOrder)
                    {
                        case SortOrder.Ascending:
                            dataGridView.Sort(dataGridView.Columns[StringTable.GetString(6693)], (ListSortDirection)ResourceBlob.ReadInt32(26648));
                            break;
                        case SortOrder.Descending:
                            dataGridView.Sort(dataGridView.Columns[StringTable.GetString(6693)], (ListSortDirection)ResourceBlob.ReadInt32(26652));
                            break;
                        case SortOrder.None:
                            break;
                    }
                    switch (sortOrder2)
                    {
                        case SortOrder.Ascending:
                            dataGrid.Sort(dataGrid.Columns[StringTable.GetString(40208)], (ListSortDirection)ResourceBlob.ReadInt32(26656));
                            break;
                        case SortOrder.Descending:
                            dataGrid.Sort(dataGrid.Columns[StringTable.GetString(40208)], (ListSortDirection)ResourceBlob.ReadInt32(26660));
                            break;
                        case SortOrder.None:
                            break;
                    }
                    // This restarts the countdown: the progress control and the seconds box both
                    // take refreshControl.Interval, so an Interval of 30 sets both to 30.
                    refreshControl.circularProgressRefresh.Value = refreshControl.Interval;
                    seconds = refreshControl.Interval;
                    refreshControl.textBoxSeconds.Text = seconds.ToString();
                }
                else
                {
                    CircularProgress progress = refreshControl.circularProgressRefresh;
                    // Both counters drop by stored step values. The seconds are parsed from the
                    // box's own text, so non-numeric text throws after the progress value has
                    // already changed, and the outer empty catch ends this part of the handler.
                    progress.Value = progress.Value - ResourceBlob.ReadInt32(26664);
                    seconds = Convert.ToInt32(refreshControl.textBoxSeconds.Text) - ResourceBlob.ReadInt32(26668);
                    refreshControl.textBoxSeconds.Text = seconds.ToString();
                }
            }
            catch
            {
            }

            try
            {
                // This on-demand reload runs whenever RefreshPending is set, independent of the
                // countdown. It restores only dataGridView's row and touches neither the sort
                // orders nor dataGrid's row.
                if (refreshControl.RefreshPending)
                {
                    try
                    {
                        if (dataGridView.CurrentRow != null)
                        {
                            maxRecordCount = dataGridView.CurrentRow.Index;
                        }
                    }
                    catch
                    {
                    }
                    RefreshGrids();
                    if (maxRecordCount > ResourceBlob.ReadInt32(26672))
                    {
                        try
                        {
                            dataGridView.CurrentCell = dataGridView.Rows[maxRecordCount].Cells[StringTable.GetString(6693)];
                        }
                        catch
                        {
                            // For an out-of-range index, only the field is reset here; the
                            // selection is not cleared as it is on the countdown path.
                            maxRecordCount = ResourceBlob.ReadInt32(26676);
                        }
                    }
                    // The pending flag is reassigned from a stored value after the reload. If the
                    // reload throws first, the outer catch skips this line and the flag keeps its
                    // value.
                    refreshControl.RefreshPending = ResourceBlob.ReadInt32(26680) != 0;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Loads a DataTable for the given id by passing a StringTable stored-procedure name, the
        /// id, a stored integer, three empty strings and a stored flag to dataAccess.LoadData, and
        /// returns its result as is.
        /// </summary>
        private DataTable LoadPagesTable(int id)
        {
            string storedProcedure = StringTable.GetString(46913);
            return dataAccess.LoadData(storedProcedure, id, ResourceBlob.ReadInt32(26684), string.Empty, string.Empty, string.Empty, ResourceBlob.ReadInt32(26688) != 0);
        }
}
}
