using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using TelvoLio.Controls;
using TelvoLio.Models;

namespace TelvoLio.LEEP
{
    /// <summary>
    /// The Premium account's state check window: the fields its designer (NICSFormFL.InitializeComponent) sets, its constructor, and the
    /// handlers the designer wires that its other parts lack, written from their menu entries (each grid's menu offers
    /// the same commands; the handlers here act on the grid whose menu names them).
    /// </summary>
    public partial class NICSFormFL : OfficeForm
    {
        private IContainer components;
        private NavigationPane navigationPane;
        private NavigationPanePanel navigationPanePanel;
        private TableLayoutPanel layoutPanel;
        private DataGridViewX dataGrid2;
        private ContextMenuStrip gridContextMenu;
        private ToolStripMenuItem gridMenuItem1;
        private ToolStripMenuItem gridMenuItem2;
        private ToolStripMenuItem gridMenuItem3;
        private ToolStripMenuItem gridMenuItem4;
        private ToolStripSeparator gridMenuSeparator1;
        private ToolStripMenuItem gridMenuItem5;
        private ToolStripSeparator gridMenuSeparator2;
        private ToolStripMenuItem gridMenuItem6;
        private ToolStripMenuItem gridMenuItem7;
        private DataGridViewX dataGrid;
        private ContextMenuStrip browserContextMenu;
        private ToolStripMenuItem browserMenuItem1;
        private ToolStripMenuItem browserMenuItem2;
        private ToolStripMenuItem browserMenuItem3;
        private ToolStripMenuItem toolMenuItem3;
        private ToolStripMenuItem previewMenuItem;
        private ToolStripSeparator browserMenuSeparator1;
        private ToolStripMenuItem browserMenuItem4;
        private ToolStripSeparator toolMenuSeparator1;
        private ToolStripMenuItem reprintMenuItem;
        private ToolStripMenuItem toolMenuItem1;
        private TimerControl refreshControl;
        private ButtonItem navigationButton;
        private Timer alertTimer;
        private WebBrowser browser;
        private DataGridViewTextBoxColumn gridColumn1;
        private DataGridViewTextBoxColumn gridColumn2;
        private DataGridViewTextBoxColumn gridColumn3;
        private DataGridViewTextBoxColumn gridColumn4;
        private DataGridViewTextBoxColumn gridColumn5;
        private DataGridViewTextBoxColumn gridColumn6;
        private DataGridViewTextBoxColumn gridColumn7;
        private DataGridViewTextBoxColumn gridColumn8;
        private DataGridViewTextBoxColumn gridColumn9;
        private DataGridViewTextBoxColumn gridColumn10;
        private DataGridViewTextBoxColumn gridColumn11;
        private DataGridViewTextBoxColumn gridColumn12;
        private DataGridViewTextBoxColumn gridColumn13;
        private DataGridViewTextBoxColumn gridColumn14;
        private DataGridViewTextBoxColumn gridColumn15;
        private DataGridViewTextBoxColumn gridColumn16;
        private DataGridViewTextBoxColumn gridColumn17;
        private DataGridViewTextBoxColumn gridColumn18;
        private DataGridViewTextBoxColumn gridColumn19;
        private DataGridViewTextBoxColumn gridColumn20;
        private DataGridViewTextBoxColumn gridColumn21;
        private DataGridViewTextBoxColumn gridColumn22;
        private DataGridViewTextBoxColumn gridColumn23;
        private DataGridViewTextBoxColumn gridColumn24;
        private DataGridViewTextBoxColumn gridColumn25;
        private DataGridViewTextBoxColumn gridColumn26;
        private DataGridViewTextBoxColumn gridColumn27;
        private DataGridViewTextBoxColumn gridColumn28;

        private readonly DataAccess dataAccess;
        private F4473 currentRecord;
        private long alertCounter;

        /// <summary>The row selected in the upper grid before a reload (reselected after it).</summary>
        private int defaultPageSize;

        /// <summary>The row selected in the lower grid before a reload.</summary>
        private int detailSortColumn;

        public NICSFormFL()
        {
            dataAccess = new DataAccess();
            InitializeComponent();
        }

        /// <summary>Reloads both grids: the 4473s with their check status, and the status rows.</summary>
        private void RefreshGrids()
        {
            dataGrid.DataSource = dataAccess.GetNICSRequests();
            dataGrid2.DataSource = dataAccess.GetNICSResponses();
        }

        /// <summary>True while the lower grid holds no more than the hundred forms a check evaluates at once.</summary>
        private bool noRowsInForm()
        {
            return dataGrid2.Rows.Count <= 100;
        }

        private static int SelectedId(DataGridView grid)
        {
            return Convert.ToInt32(grid.Rows[grid.SelectedRows[0].Index].Cells[0].Value);
        }

        private void ShowResult(bool done, string doneText, string failedText)
        {
            alertCounter++;
            new Alert(done ? doneText : failedText, alertCounter, 5, 0, done ? eDesktopAlertColor.Green : eDesktopAlertColor.Red, eAlertPosition.BottomRight).Show();
        }

        private void NICSFormFL_Load(object sender, EventArgs e)
        {
            RefreshGrids();
            refreshControl.Start();
            alertTimer.Start();
        }

        /// <summary>Stops the refresh and the browser when the window closes.</summary>
        private void ReleaseBrowserOnClose(object sender, FormClosingEventArgs e)
        {
            alertTimer.Stop();
            browser.Stop();
        }

        private void OnHelpRequested(object sender, HelpEventArgs hlpevent)
        {
            new global::DataAccess.HelpViewer(this).Show();
        }

        /// <summary>The lower grid's menu opens only over a selected row; the refresh waits while it is open.</summary>
        private void HandleFormClosing(object sender, CancelEventArgs e)
        {
            if (dataGrid2.SelectedRows.Count == 0)
            {
                e.Cancel = true;
                return;
            }
            alertTimer.Stop();
        }

        /// <summary>Ends the refresh's stop when the lower grid's menu closes.</summary>
        private void StopAlertTimer(object sender, ToolStripDropDownClosingEventArgs e)
        {
            alertTimer.Start();
        }

        /// <summary>The upper grid's menu opens only over a selected row; the refresh waits while it is open.</summary>
        private void OnFormClosing(object sender, CancelEventArgs e)
        {
            if (dataGrid.SelectedRows.Count == 0)
            {
                e.Cancel = true;
                return;
            }
            alertTimer.Stop();
        }

        /// <summary>Ends the refresh's stop when the upper grid's menu closes.</summary>
        private void OnDropDownClosing(object sender, ToolStripDropDownClosingEventArgs e)
        {
            alertTimer.Start();
        }

        /// <summary>A click on a row of the upper grid selects it and loads its 4473.</summary>
        private void OnGridMouseDown(object sender, MouseEventArgs e)
        {
            DataGridView.HitTestInfo hit = dataGrid.HitTest(e.X, e.Y);
            if (hit.Type != DataGridViewHitTestType.Cell)
            {
                return;
            }
            dataGrid.ClearSelection();
            dataGrid.Rows[hit.RowIndex].Selected = true;
            currentRecord = dataAccess.GetF4473(SelectedId(dataGrid));
        }

        /// <summary>Records today as the NICS check date of the 4473 selected in the lower grid.</summary>
        private void OnDateValidated(object sender, EventArgs e)
        {
            int id = SelectedId(dataGrid2);
            currentRecord = dataAccess.GetF4473(id);
            currentRecord.DateNICSCheck = DateTime.Now.Date;
            ShowResult(dataAccess.UpdateF4473(currentRecord), "Check date recorded for record " + id + ".", "The check date of record " + id + " could not be recorded.");
            RefreshGrids();
        }

        /// <summary>Marks the 4473 selected in the lower grid as proceeding, once its record may be submitted.</summary>
        private void ValidateProceedDate(object sender, EventArgs e)
        {
            int id = SelectedId(dataGrid2);
            currentRecord = dataAccess.GetF4473(id);
            if (CanSubmitForm())
            {
                ShowResult(dataAccess.SetTransferProceed(id), "Record " + id + " may proceed.", "Record " + id + " could not be set to proceed.");
            }
            RefreshGrids();
        }

        /// <summary>Asks for the proceed date of the 4473 selected in the lower grid and stores it.</summary>
        private void AdjustProceedDates(object sender, EventArgs e)
        {
            int id = SelectedId(dataGrid2);
            currentRecord = dataAccess.GetF4473(id);
            using (ProceedDate dialog = new ProceedDate("Proceed Date"))
            {
                if (dialog.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                currentRecord.opCheckDate = dialog.dateTimeInputProceed.Value;
            }
            ShowResult(dataAccess.UpdateF4473(currentRecord), "Proceed date stored for record " + id + ".", "The proceed date of record " + id + " could not be stored.");
            RefreshGrids();
        }

        /// <summary>Makes the 4473 form (PDF) of the record selected in the upper grid.</summary>
        private void OnSaveForm4473(object sender, EventArgs e)
        {
            currentRecord = dataAccess.GetF4473(SelectedId(dataGrid));
            GeneratePdf();
        }

        /// <summary>Sends the 4473 selected in the upper grid to the state check (LEEP).</summary>
        private void OnSendForm4473(object sender, EventArgs e)
        {
            int id = SelectedId(dataGrid);
            ShowResult(dataAccess.LEEPSubmissions(id), "Record " + id + " sent.", "Record " + id + " could not be sent.");
            RefreshGrids();
        }

        /// <summary>Records the check of the 4473 selected in the upper grid as processed, once its record may be submitted.</summary>
        private void ProcessSelectedRow(object sender, EventArgs e)
        {
            int id = SelectedId(dataGrid);
            currentRecord = dataAccess.GetF4473(id);
            if (CanSubmitForm())
            {
                ShowResult(dataAccess.UpdateNICSStatus(id, 1, "Processed", DateTime.Now), "Record " + id + " processed.", "Record " + id + " could not be processed.");
            }
            RefreshGrids();
        }

        /// <summary>Records today as the transfer date of the 4473 selected in the upper grid.</summary>
        private void OnTransferDateChanged(object sender, EventArgs e)
        {
            int id = SelectedId(dataGrid);
            currentRecord = dataAccess.GetF4473(id);
            currentRecord.TransferDate = DateTime.Now.Date;
            ShowResult(dataAccess.UpdateF4473(currentRecord), "Transfer date stored for record " + id + ".", "The transfer date of record " + id + " could not be stored.");
            RefreshGrids();
        }
    }
}
