/*
 * Handles three events of the partial NICSFormVA form. A right-click on primaryGrid sets which
 * context menu items are on or shown, and the browser load handler looks for one input on one
 * specific page. A timer tick runs a countdown held in refreshControl; when it reaches zero, or
 * when refreshControl.RefreshRequested is set, both grids are reloaded through RefreshGrids.
 * Around each reload, the tick saves the current rows in the fields primarySortColumn and
 * pollInterval and the sort directions, then puts them back. Most failures are caught and dropped,
 * so a bad tick only skips work and does not stop the timer.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Dapper;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using TelvoLio.Controls;
using TelvoLio.License;
using TelvoLio.Options;
using Newtonsoft.Json;
using System.Windows.Forms.VisualStyles;

namespace TelvoLio.LEEP
{
    public partial class NICSFormVA : OfficeForm
    {
        private void OnGridMouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                // Only right-clicks are handled. The hit test uses the mouse coordinates, which
                // are relative to the grid.
                if (e.Button == MouseButtons.Right)
                {
                    DataGridView.HitTestInfo htInfo = this.primaryGrid.HitTest(e.X, e.Y);

                    if(htInfo.Type == DataGridViewHitTestType.Cell)
                    {
                            // Selecting the row under the pointer first makes SelectedCells[0] on
                            // the next line belong to that row, so the record id comes from the
                            // first cell of the row that was clicked.
                            this.primaryGrid.ClearSelection();
                            this.primaryGrid.Rows[htInfo.RowIndex].Selected = true;
                            int    recordId = Convert.ToInt32(this.primaryGrid.Rows[this.primaryGrid.SelectedCells[0].RowIndex].Cells[0].Value);
                            string status   = this.dataAccess.GetStatus(recordId).ToString();
                            this.contextItemOne.Enabled   = true;
                            this.contextItemTwo.Enabled   = true;
                            this.contextItemThree.Enabled = true;
                            this.contextItemFour.Visible  = true;
                            this.contextItemFive.Visible  = UserSession.IsAdministrator();
                            // The else branch does not touch contextItemSix, so a click outside a
                            // cell leaves it as the last cell click set it.
                            this.contextItemSix.Visible   = status == "StatusValue";
                    }
                    else
                    {
                            this.contextItemOne.Enabled   = false;
                            this.contextItemTwo.Enabled   = false;
                            this.contextItemThree.Enabled = false;
                            this.contextItemFour.Visible  = false;
                            this.contextItemFive.Visible  = false;
                    }
                }
            }catch
            {
                // Any exception, including one from GetStatus, increments alertCode before that
                // value is passed to a new red alert shown at the bottom middle.
                this.alertCode += 1;
                 
                AlertDropDown alert = new AlertDropDown("Unable to show window.", this.alertCode, 5, 0, DevComponents.DotNetBar.Controls.eDesktopAlertColor.Red, DevComponents.DotNetBar.Controls.eAlertPosition.BottomMiddle);
                alert.Show();
            }
        }

        private void OnBrowserDocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            // Acts only when the browser has loaded one exact address. It then scans every INPUT
            // element for the one with a given id.
            if(this.pageBrowser.Url.ToString() == "https://portal.example/login?ReturnUrl=%2Fleep%2Fdetail")
            {
                HtmlElementCollection inputs = this.pageBrowser.Document.GetElementsByTagName("INPUT");
                foreach(HtmlElement element in inputs)
                {
                    if(element.GetAttribute("id").Equals("session-time-elapsed-seconds"))
                    {
                        object value = element.InvokeMember("");
                    }
                }
            }
        }

        private void OnRefreshTick(object sender, EventArgs e)
        {
            // On a machine with this name the handler returns at once, so there is no countdown or
            // reload there.
            if(Environment.MachineName == "DEV-MACHINE")
            {
                return;
            }

            try
            {
                SortOrder previousOrderGlobal = SortOrder.None;
                SortOrder previousOrderLocal  = SortOrder.None;
                int seconds;
                // A progress value of zero means the countdown has ended. For example, if
                // RefreshInterval is 30, the value drops by one per tick from 30 to 0, and the
                // reload runs on the tick after it reaches 0.
                if(this.refreshControl.circularProgressRefresh.Value == 0)
                {
                    this.refreshControl.buttonRefreshGrid.Visible = false;
                      
                    try
                    {
                        // Sorts the grid again by its current sorted column and remembers the
                        // direction so it can be applied again after the reload. Any exception in
                        // this block skips the rest of it, including saving the current rows.
                        switch(this.secondaryGrid.SortOrder)
                        {
                            case SortOrder.None:
                                previousOrderGlobal = SortOrder.None;
                                break;

                            case SortOrder.Ascending:
                                previousOrderGlobal = SortOrder.Ascending;
                                this.secondaryGrid.Sort(this.secondaryGrid.SortedColumn,ListSortDirection.Ascending);
                                break;

                            case SortOrder.Descending:
                                previousOrderGlobal = SortOrder.Descending;
                                this.secondaryGrid.Sort(this.secondaryGrid.SortedColumn,ListSortDirection.Descending);
                                break;
                        }

                        switch(this.primaryGrid.SortOrder)
                        {
                            case SortOrder.None:
                                previousOrderLocal  = SortOrder.None;
                                break;

                                case SortOrder.Ascending:
                                previousOrderLocal = SortOrder.Ascending;
                                this.primaryGrid.Sort(this.primaryGrid.SortedColumn,ListSortDirection.Ascending);
                                break;

                                case SortOrder.Descending:
                                previousOrderLocal = SortOrder.Descending;
                                this.primaryGrid.Sort(this.primaryGrid.SortedColumn,ListSortDirection.Descending);
                                break;
                        }
                        
                        // Saves the row index of secondaryGrid's current cell so the same row can
                        // be made current again after RefreshGrids.
                        if(this.secondaryGrid.CurrentCell!=null)
                        {
                            this.primarySortColumn = this.secondaryGrid.CurrentCell.RowIndex;
                        }

                        if(this.primaryGrid.CurrentCell!=null)
                        {
                            this.pollInterval = this.primaryGrid.CurrentCell.RowIndex;
                        }
                    }catch{}

                    this.RefreshGrids();

                    // Row 0 is treated like having no saved row, so the selection is cleared
                    // instead. An index past the reloaded rows throws, and the catch resets the
                    // saved value to 0.
                    if(this.primarySortColumn>0)
                    {
                        try
                        {
                            this.secondaryGrid.CurrentCell = this.secondaryGrid.Rows[this.primarySortColumn].Cells["KeyColumn"];
                        }catch
                        {
                            this.primarySortColumn = 0;
                            this.secondaryGrid.ClearSelection();
                        }
                    }
                    else
                    {
                        this.secondaryGrid.ClearSelection();
                    }
                    if(this.pollInterval>0)
                    {
                        try
                        {
                            this.primaryGrid.CurrentCell = this.primaryGrid.Rows[this.pollInterval].Cells["RecordColumn"];
                        }catch
                        {
                            this.pollInterval = 0;
                            this.primaryGrid.ClearSelection();
                        }
                    }
                    else
                    {
                        // Clears CurrentCell as well as the selection, so primaryGrid has no
                        // current row after the reload.
                        this.primaryGrid.ClearSelection();
                        this.primaryGrid.CurrentCell = null;
                    }
                    // After the reload, the saved direction is applied to KeyColumn, not to the
                    // column that was sorted before.
                    switch(previousOrderGlobal)
                    {
                        case SortOrder.Ascending:   
                            this.secondaryGrid.Sort(this.secondaryGrid.Columns["KeyColumn"],ListSortDirection.Ascending);
                            break;

                        case SortOrder.Descending:   
                            this.secondaryGrid.Sort(this.secondaryGrid.Columns["KeyColumn"],ListSortDirection.Descending);
                            break;

                        case SortOrder.None:
                            break;
                    }
                       
                    switch(previousOrderLocal)
                    {
                        case SortOrder.Ascending:   
                            this.primaryGrid.Sort(this.primaryGrid.Columns["RecordColumn"],ListSortDirection.Ascending);
                            break;

                        case SortOrder.Descending:
                            this.primaryGrid.Sort(this.primaryGrid.Columns["RecordColumn"],ListSortDirection.Descending);
                            break;

                        case SortOrder.None:
                            break;
                    }

                    // Restarts the countdown. The progress value and the seconds text box are both
                    // set to RefreshInterval, so they count down together.
                    this.refreshControl.circularProgressRefresh.Value = this.refreshControl.RefreshInterval;
                    seconds = this.refreshControl.RefreshInterval;
                    this.refreshControl.textBoxSeconds.Text = seconds.ToString();
                }
                else
                {
                    CircularProgress progress = this.refreshControl.circularProgressRefresh;
                    // The progress value is lowered before the text is parsed. If the text box
                    // holds non-numeric text, the parse throws, the outer catch drops it, and the
                    // text stays as it was while the progress value has still dropped.
                    progress.Value = progress.Value - 1;
                    seconds = Convert.ToInt32(this.refreshControl.textBoxSeconds.Text) - 1;
                    this.refreshControl.textBoxSeconds.Text = seconds.ToString();
                }
            }catch{}

            try
            {
                // A reload requested through refreshControl does not depend on the countdown. It
                // can run on the same tick as a countdown reload. Only secondaryGrid's current row
                // is saved and restored here.
                if(this.refreshControl.RefreshRequested)
                {
                    try
                    {
                        if(this.secondaryGrid.CurrentCell != null)
                        {
                            this.primarySortColumn = this.secondaryGrid.CurrentCell.RowIndex;
                        }
                    }catch{}
                    this.RefreshGrids();
                    if(this.primarySortColumn>0)
                    {
                        try
                        {
                            this.secondaryGrid.CurrentCell = this.secondaryGrid.Rows[this.primarySortColumn].Cells["KeyColumn"];
                        }catch
                        {
                            this.primarySortColumn = 0;
                        }
                    }
                    // The flag is cleared only after a reload that did not throw. If RefreshGrids
                    // fails, the flag stays set and the reload is tried again on the next tick.
                    this.refreshControl.RefreshRequested = false;
                }
            }catch{}
        }
    }
}
