/*
 * Runs on each refresh timer tick and counts down a circular progress value one step per tick.
 * When that value is zero, it reloads statuses, restores the selected row by its saved index,
 * reapplies the grid's sort direction to the key column, reloads records and resets the countdown
 * to the refresh interval. Separately, when the refresh checkbox flag is set, it reloads
 * immediately around the saved row and then clears the flag. currentRow is shared by both paths
 * and kept across ticks, and exceptions inside the two try blocks are swallowed so a later tick
 * can run.
 */
using System;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using TelvoLio.Controls;

namespace TelvoLio.LEEP
{
    public partial class NICSFormTN : OfficeForm
    {
        /// <summary>
        /// Column used both to restore the current cell after a reload and as the sort key applied
        /// afterwards.
        /// </summary>
        private const string KeyColumnName = "KeyColumn";

        private void OnRefreshTick(object sender, EventArgs e)
        {

            // If the screen rectangle equals the utility's default rectangle, the tick returns
            // before touching the grid, so neither the countdown nor a reload happens.
            if (clsUtility.ScreenRectangle() == clsUtility.DefaultRect)
            {

                return;

            }

            try
            {
                if (dataGrid.CurrentRow != null)
                {
                    // The index is saved before the reload so the same position can be selected
                    // again; it is restored by index, not by the row's values.
                    currentRow = dataGrid.CurrentRow.Index;
                }

                SortOrder so = SortOrder.Ascending;

                if (refreshControl.circularProgressRefresh.Value == 0)  //if it isn't 0, it's already going; leave it alone
                {

                    refreshControl.buttonRefreshGrid.Text = "Calculating Next Update";

                    //sort the grid without updating
                    try
                    {
                        // so keeps the grid's current direction and is applied to the key
                        // column after LoadStatuses. An unsorted grid gets Ascending.
                        switch (dataGrid.SortOrder)
                        {
                            // An unsorted grid has nothing to reapply here, but so still becomes
                            // Ascending, so the key column is sorted after the reload.
                            case SortOrder.None:
                                so = SortOrder.Ascending;
                                break;
                            case SortOrder.Ascending:
                                so = SortOrder.Ascending;
                                dataGrid.Sort(dataGrid.SortedColumn, ListSortDirection.Ascending);
                                break;
                            case SortOrder.Descending:
                                so = SortOrder.Descending;
                                dataGrid.Sort(dataGrid.SortedColumn, ListSortDirection.Descending);
                                break;

                        }

                    }
                    catch
                    {
                        //we don't care because we'll sort again below if we've toggled the buttons
                    }


                    LoadStatuses();
                    // A value of -1 means no saved row; if the reload leaves fewer rows than the
                    // saved index, indexing throws and the catch resets currentRow and clears the
                    // selection.
                    if (currentRow > -1)
                    {

                        try
                        {
                            dataGrid.CurrentCell = dataGrid.Rows[currentRow].Cells[KeyColumnName];
                        }
                        catch
                        {
                            currentRow = -1;
                            dataGrid.ClearSelection();
                        }
                    }
                    else
                    {
                        dataGrid.ClearSelection();
                    }

                    // For example, a grid sorted descending on any column before the tick ends up
                    // sorted descending on the key column after LoadStatuses.
                    switch (so)
                    {
                        case SortOrder.Ascending:
                            dataGrid.Sort(dataGrid.Columns[KeyColumnName], ListSortDirection.Ascending);
                            break;
                        case SortOrder.Descending:
                            dataGrid.Sort(dataGrid.Columns[KeyColumnName], ListSortDirection.Descending);
                            break;

                        case SortOrder.None:
                            break;

                    }

                    LoadRecords();

                    //restart the countdown from the refresh interval
                    refreshControl.circularProgressRefresh.Value = refreshControl.RefreshInterval;
                    // The text box mirrors the progress value so the two count down together in
                    // the branch below.
                    refreshControl.textBoxSeconds.Text = Convert.ToString(refreshControl.RefreshInterval);

                }
                else
                {
                    //already going, so let it be and leave it alone, just decrease the refresh clock
                    refreshControl.circularProgressRefresh.Value = refreshControl.circularProgressRefresh.Value - 1;
                    // The seconds are parsed back from the text box, so non-numeric text throws
                    // and the outer catch skips the rest of this branch. For example, an interval
                    // of 30 counts 30, 29, and so on down to 0, and the next tick reloads.
                    refreshControl.textBoxSeconds.Text = Convert.ToString(Convert.ToInt32(refreshControl.textBoxSeconds.Text) - 1);

                }


            }
            catch
            {
            }
            //check that the checkbox for refreshing is checked, and if so, refresh the grid accordingly
            try
            {
                // Manual refresh runs independently of the countdown, even on a tick that just did
                // a scheduled reload.
                if (refreshControl.checkBoxRefreshGrid)
                {

                    try
                    {
                        if (dataGrid.CurrentRow != null)
                        {
                            currentRow = dataGrid.CurrentRow.Index;
                        }
                    }
                    catch
                    {
                    }


                    LoadStatuses();

                    if (currentRow > -1)
                    {
                        try
                        {
                            dataGrid.CurrentCell = dataGrid.Rows[currentRow].Cells[KeyColumnName];
                            string selectedValue = dataGrid.Rows[currentRow].Cells[0].Value.ToString();
                            LoadRecords();
                        }
                        catch
                        {
                            currentRow = 2;
                        }
                    }

                    // Clearing the flag makes the manual refresh happen once. If LoadStatuses
                    // throws, this line is skipped and the refresh is retried on the next tick.
                    refreshControl.checkBoxRefreshGrid = false;

                }
            }
            catch
            {

            }
        }
        /// <summary>
        /// Keeps the characters for which char.IsDigit is true, in order; for example "a1-b2 3"
        /// gives "123", and an empty string gives an empty string.
        /// </summary>
        private string ExtractDigits(string t)
        {
            // The capacity is the input length, the most digits the result can hold.
            StringBuilder sb = new StringBuilder(t.Length);

            int iIndex = 0;
            //keep only the digits
            while (iIndex < t.Length)
            {

                if (char.IsDigit(t[iIndex]))
                {
                    if (iIndex <= t.Length)
                    {
                        sb.Append(t[iIndex]);
                    }

                }

                iIndex += 1;

            }
            return sb.ToString();
        }
    }
}
