/*
 * Handles two form events and drives a countdown that periodically reloads two grids. A right
 * mouse press on a dataGrid2 cell selects that row and sets which context menu items are enabled
 * or visible; a press elsewhere disables them. Each time the RefreshGrids event handler fires
 * while the circular progress value is above zero, it counts that value and the seconds text box
 * down by one. At zero it saves each grid's sort direction and current row index in the shared
 * fields defaultPageSize and detailSortColumn, calls the parameterless RefreshGrids overload,
 * restores the current cells, re-sorts by ImportID and RecordID, and resets the counter to
 * refreshControl.Interval. A second branch reloads again when refreshControl.timerStarted is set.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.Data.SqlClient;
using SortOrder = System.Windows.Forms.SortOrder;
using System.IO.Compression;
using System.CodeDom.Compiler;
using AuthorizeNet;
using DevComponents.DotNetBar.Controls;

namespace TelvoLio.LEEP
{
#pragma warning disable 162

public partial class NICSFormFL : DevComponents.DotNetBar.OfficeForm
{
#pragma warning disable 414
#pragma warning disable 219
#pragma warning disable 162
#pragma warning disable 168
#pragma warning disable 660	
#pragma warning disable 1591
#pragma warning disable 0735
#pragma warning disable 1587
#pragma warning disable 0436
#pragma warning disable 0105
#pragma warning disable 1570
#pragma warning disable 1734
	
	#region Events Methods

    #region Events
    /// <summary>
    /// Only right-button presses change the menu. Any exception, such as a null first cell or a
    /// failed record lookup, increments alertCounter and shows a desktop alert.
    /// </summary>
    private void HandleGridMouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
	{
		try
		{
			if ((int)e.Button == (int)System.Windows.Forms.MouseButtons.Right)
			{

				var hit = dataGrid2.HitTest(e.X, e.Y);
				if (hit.Type == System.Windows.Forms.DataGridViewHitTestType.Cell)
				{
					// Clearing and then selecting the hit row makes SelectedRows[0] below exactly
					// that row.
					dataGrid2.ClearSelection();
					dataGrid2.Rows[hit.RowIndex].Selected = (true);

					// Column 0 of the selected row is converted to an int id, and
					// dataAccess.GetRecordID maps it to a value whose string form decides whether
					// gridMenuItem4 is shown.
					int id = dataGrid2.Rows[dataGrid2.SelectedRows[0].Index].Cells[0].Value.cToInt();
					string RecordID = dataAccess.GetRecordID(id).ToString();
					gridMenuItem2.Enabled = (true);
					gridMenuItem1.Enabled = (true);
					gridMenuItem5.Enabled = (true);
					gridMenuItem7.Visible = (true);
					gridMenuItem6.Visible = Globals.IsAdministrator();
					gridMenuItem4.Visible = RecordID == "<status>";
				}
				else
				{
					// Outside a cell, such as a header or blank area, the row-specific items are
					// disabled and hidden. gridMenuItem4 keeps whatever visibility it had.
					gridMenuItem2.Enabled = (false);
					gridMenuItem1.Enabled = (false);
					gridMenuItem5.Enabled = (false);
					gridMenuItem7.Visible = (false);
					gridMenuItem6.Visible = (false);
				}
			}
		}
		catch
		{
			alertCounter += 1;
			Globals.CreateAlert("Error", alertCounter, 5, 0, eDesktopAlertColor.Default, eAlertPosition.BottomRight).Show();
		}

	}

    private void HandleHtmlClick(object sender, System.Windows.Forms.HtmlElementEventArgs e)
    {
        // Setting ReturnValue to false cancels the element's default click action.
        e.ReturnValue = false;
    }

    private void RefreshGrids(object sender, EventArgs e)
    {
        // When Globals.FindOpenForm returns true for "NICSFormFL", the handler returns before any
        // countdown or reload work.
        if (Globals.FindOpenForm("NICSFormFL"))
            return;
        try
        {
            // Both directions default to Descending, so a grid that was unsorted ends up sorted
            // descending by its key column after the reload.
            SortOrder SortDirectionImport = SortOrder.Descending;
            SortOrder SortDirectionRecords = SortOrder.Descending;
            int seconds;
            // Zero means the countdown has expired and a full reload runs. Any other value is only
            // decremented.
            if (refreshControl.circularProgressRefresh.Value == 0)
            {
                refreshControl.buttonRefreshGrid.Visible = false;
                try
                {
                    // The current sort is applied again before CurrentRow is read, so the saved
                    // index refers to the order the user sees.
                    switch (dataGrid.SortOrder)
                    {
                        case SortOrder.None:
                            SortDirectionImport = System.Windows.Forms.SortOrder.Descending;
                            break;
                        case SortOrder.Ascending:
                            SortDirectionImport = System.Windows.Forms.SortOrder.Ascending;
                            dataGrid.Sort(dataGrid.SortedColumn, ListSortDirection.Ascending);
                            break;
                        case SortOrder.Descending:
                            SortDirectionImport = System.Windows.Forms.SortOrder.Descending;
                            dataGrid.Sort(dataGrid.SortedColumn, ListSortDirection.Descending);
                            break;	
                        default:
                            break;
                    }
                    switch (dataGrid2.SortOrder)
                    {
                        case SortOrder.None:
                            SortDirectionRecords = System.Windows.Forms.SortOrder.Descending;
                            break;
                        case SortOrder.Ascending:
                            SortDirectionRecords = System.Windows.Forms.SortOrder.Ascending;
                            dataGrid2.Sort(dataGrid2.SortedColumn, ListSortDirection.Ascending);
                            break;
                        case SortOrder.Descending:
                            SortDirectionRecords = System.Windows.Forms.SortOrder.Descending;
                            dataGrid2.Sort(dataGrid2.SortedColumn, ListSortDirection.Descending);
                            break;	
                        default:
                            break;
                    }
                    // defaultPageSize and detailSortColumn serve here as saved row indexes for
                    // dataGrid and dataGrid2.
                    if (dataGrid.CurrentRow != null)
                    {
                        defaultPageSize = dataGrid.CurrentRow.Index;
                    }
                    if (dataGrid2.CurrentRow != null)
                    {
                        detailSortColumn = dataGrid2.CurrentRow.Index;
                    }

                }
                catch { }
                // If the reload throws, the outer catch skips the rest of this block, including
                // the counter reset.
                RefreshGrids();
                // Index 0 counts as no saved row, so the selection is cleared instead of restored.
                // For example, a saved index of 12 with only 10 rows after the reload makes
                // Rows[12] throw, and the saved index is reset to 0.
                if (defaultPageSize > 0)
                {
                    try
                    {
                        dataGrid.CurrentCell = dataGrid.Rows[defaultPageSize].Cells["ImportID"];
                    }
                    catch(Exception ex)
                    {
                        defaultPageSize = 0;
                        dataGrid.ClearSelection();
                    }
                }
                else
                {
                    dataGrid.ClearSelection();
                }

                if (detailSortColumn > 0)
                {
                    try
                    {
                        dataGrid2.CurrentCell = dataGrid2.Rows[detailSortColumn].Cells["RecordID"];
                    }
                    catch(Exception ex)
                    {
                        detailSortColumn = 0;
                        dataGrid2.ClearSelection();
                    }
                }
                else
                {
                    dataGrid2.ClearSelection();
                    // For dataGrid2 the current cell is also set to null, so no row keeps focus.
                    dataGrid2.CurrentCell = null;
                }

                // Whatever column was sorted before, the grids end up sorted by ImportID and
                // RecordID. None cannot reach this switch, because it was mapped to Descending
                // above.
                switch (SortDirectionImport)
                {
                    case SortOrder.Ascending:
                        dataGrid.Sort(dataGrid.Columns["ImportID"], ListSortDirection.Ascending);
                        break;
                    case SortOrder.Descending:
                        dataGrid.Sort(dataGrid.Columns["ImportID"], ListSortDirection.Descending);
                        break;
                    case SortOrder.None:
                        break;
                }
                switch (SortDirectionRecords)
                {
                    case SortOrder.Ascending:
                        dataGrid2.Sort(dataGrid2.Columns["RecordID"], ListSortDirection.Ascending);
                        break;
                    case SortOrder.Descending:
                        dataGrid2.Sort(dataGrid2.Columns["RecordID"], ListSortDirection.Descending);
                        break;
                    case SortOrder.None:
                        break;
                }

                // With an Interval of 30, the counter and text show 30, then 29 and so on over the
                // following calls, until 0 triggers the next reload.
                refreshControl.circularProgressRefresh.Value = (refreshControl.Interval);
                seconds = refreshControl.Interval;
                refreshControl.textBoxSeconds.Text = seconds.ToString();
            }
            else
            {
                var refUse = refreshControl.circularProgressRefresh;
                refUse.Value = (refUse.Value - 1);
                var refUse2 = refreshControl.textBoxSeconds;
                // The seconds are read back from the text box. Non-numeric text makes Convert
                // throw after the progress value has already been decremented, and the empty catch
                // hides the error.
                seconds = Convert.ToInt32(refreshControl.textBoxSeconds.Text) - 1;
                refUse2.Text = seconds.ToString();
            }
        }
        catch { }

        try
        {
            // This block runs on the same call regardless of the countdown, so an expired counter
            // with timerStarted set reloads twice.
            if (refreshControl.timerStarted)
            {
                try
                {
                    if (dataGrid.CurrentRow != null)
                    {
                        defaultPageSize = dataGrid.CurrentRow.Index;
                    }
                }
                catch { }
                // Only dataGrid's current row is saved and restored here. dataGrid2 is reloaded
                // without restoring its row.
                RefreshGrids();
                if (defaultPageSize > 0)
                {
                    try
                    {
                        dataGrid.CurrentCell = dataGrid.Rows[defaultPageSize].Cells["ImportID"];
                    }
                    catch(Exception ex)
                    {
                        defaultPageSize = 0;
                    }
                }
                // refreshControl.StartTimer is cleared only after a reload that did not throw.
                refreshControl.StartTimer = false;

            }
        }
        catch(Exception ex1)
        {
        }
    }

	#endregion

	#endregion
	
}
#pragma warning restore 162
	
#pragma warning restore 1570
#pragma warning restore 1734
#pragma warning restore 1591
#pragma warning restore 0735
#pragma warning restore 1587
#pragma warning restore 0436
#pragma warning restore 0105

}
