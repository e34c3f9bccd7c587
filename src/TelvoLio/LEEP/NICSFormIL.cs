/*
 * A Windows Forms window lists status records in two grids and acts on the record selected in the
 * first one. A timer tick reloads the grids, moves every record whose description is "Reason" into
 * the second grid, refreshes the schedule label and restarts the idle timer. ProcessSelectedRecord
 * reads a transaction number from the selected row, loads that record into currentRecord, runs two
 * checks, marks the status denied, adjusts the record's fields and saves it. Alerts share one
 * errorCount, which goes up by one before each alert is shown, and grids are rebuilt after most
 * actions.
 */
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using TelvoLio.Controls;
using TelvoLio.Models;
using TelvoLio.WebHelp;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace TelvoLio.LEEP
{
    public partial class NICSFormIL : DevComponents.DotNetBar.OfficeForm
    {
        /// <summary>
        /// Goes up before every alert and is passed to AlertEntry; nothing in this class resets it.
        /// </summary>
        private long errorCount;
        /// <summary>
        /// Rebuilt by each RefreshGrids call and, after the "Reason" entries are removed, bound to
        /// dataGridView.
        /// </summary>
        List<Status_Model> statusModels;
        /// <summary>
        /// Set by ProcessSelectedRecord from the selected row's transaction number, then edited and
        /// saved there.
        /// </summary>
        F4473 currentRecord;
        private IContainer components;
        private NavigationPane navigationPane;
        private NavigationPanePanel navigationPanePanel;
        private ButtonItem navigationButton;
        private WebBrowser helpBrowser;
        private ContextMenuStrip timerMenu;
        private ToolStripMenuItem viewItem;
        private ToolStripMenuItem deleteItem;
        private ToolStripMenuItem editItem;
        private ToolStripSeparator separator1;
        private ToolStripMenuItem printItem;
        private Timer idleTimer;
        private TimerControl refreshControl;
        private ToolStripSeparator separator2;
        private ToolStripMenuItem exportItem;
        private ToolStripMenuItem attachItem;
        private ToolStripMenuItem actionItem;
        private ToolStripMenuItem verifyItem;
        private TableLayoutPanel layoutPanel;
        private DataGridViewX dataGridView;
        private DataGridViewX dataGrid;
        private ContextMenuStrip gridMenu;
        private ToolStripMenuItem menuItemCopy;
        private ToolStripMenuItem menuItemSelectAll;
        private ToolStripMenuItem menuItemOption;
        private ToolStripMenuItem menuItemFilter;
        private ToolStripSeparator separator3;
        private ToolStripMenuItem menuItemExport;
        private ToolStripSeparator separator4;
        private ToolStripMenuItem menuItemRemove;
        private ToolStripMenuItem menuItemPrint;
        private DataGridViewTextBoxColumn column1;
        private DataGridViewTextBoxColumn column2;
        private DataGridViewTextBoxColumn column3;
        private DataGridViewTextBoxColumn column4;
        private DataGridViewTextBoxColumn column5;
        private DataGridViewTextBoxColumn column6;
        private DataGridViewTextBoxColumn column7;
        private DataGridViewTextBoxColumn column8;
        private DataGridViewTextBoxColumn column9;
        private DataGridViewTextBoxColumn column10;
        private DataGridViewTextBoxColumn column11;
        private DataGridViewTextBoxColumn column12;
        private DataGridViewTextBoxColumn column13;
        private DataGridViewTextBoxColumn column14;
        private DataGridViewTextBoxColumn column15;
        private DataGridViewTextBoxColumn column16;
        private DataGridViewTextBoxColumn column17;
        private DataGridViewTextBoxColumn column18;
        private DataGridViewTextBoxColumn column19;
        private DataGridViewTextBoxColumn column20;
        private DataGridViewTextBoxColumn column21;
        private DataGridViewTextBoxColumn column22;
        private DataGridViewTextBoxColumn column23;
        private DataGridViewTextBoxColumn column24;
        private DataGridViewTextBoxColumn column25;
        private DataGridViewTextBoxColumn column26;
        private DataGridViewTextBoxColumn column27;
        private DataGridViewTextBoxColumn column28;
        private DataGridViewTextBoxColumn column29;
        private DataGridViewTextBoxColumn column30;
        private DataGridViewTextBoxColumn column31;
        private DataGridViewTextBoxColumn column32;
        private DataGridViewTextBoxColumn column33;
        private DataGridViewTextBoxColumn column34;
        private DataGridViewTextBoxColumn column35;
        private DataGridViewTextBoxColumn column36;
        private DataGridViewTextBoxColumn column37;
        private DataGridViewTextBoxColumn column38;
        private DataGridViewTextBoxColumn column39;
        private DataGridViewTextBoxColumn column40;
        private DataGridViewTextBoxColumn column41;
        private DataGridViewTextBoxColumn column42;
        private DataGridViewTextBoxColumn column43;
        private DataGridViewTextBoxColumn column44;
        private DataGridViewTextBoxColumn column45;
        private DataGridViewTextBoxColumn column46;
        private DataGridViewTextBoxColumn column47;
        private DataGridViewTextBoxColumn column48;
        private DataGridViewTextBoxColumn column49;
        DataAccess dataAccess = new DataAccess();
        int maxRecordCount = 2;
        int alertDurationSeconds = 3;

        public NICSFormIL(int user_id)
        {
            // Must run before the lines below, because refreshControl and helpBrowser are created
            // by it.
            InitializeComponent();
            refreshControl.UpdateStatus(user_id);
            TelvoLio.Utility.Visual.Update_UserInfo(user_id);
            // The help page is loaded only when the server answers; otherwise the browser stays
            // blank.
            if (ServerAccess.IsAlive())
                helpBrowser.Navigate(new Uri("https://helpdesk.example/AdminAccess/Index/YOUR_PAGE_ID?action=1", UriKind.RelativeOrAbsolute));
        }
        private void OnRefreshTick(object sender, EventArgs e)
        {
            // Grids are reloaded before the schedule is read, so the label update cannot hold them
            // back.
            RefreshGrids();
            string nextTransfer = dataAccess.Set_Schedule_Info(Connect_WebAPI.Connection(), "Status_BKG");
            // A blank schedule string leaves the timer label and its color as they were.
            if (!Validate_MethodLib.IsBlank(nextTransfer))
            {
                refreshControl.Update_Timer_Label(Validate_MethodLib.Return_DtString(nextTransfer));
                refreshControl.Update_Label_Color();
            }
            this.idleTimer.Start();
        }
        private void OnHelpRequested(object sender, HelpEventArgs hlpevent)
        {
            // A fresh HelpForm is built first and is replaced only if an open form named
            // "HelpForm" is actually a HelpForm, so at most one help window is reused.
            HelpForm hlpform = new HelpForm();
            foreach (Form frm in Application.OpenForms)
            {
                if (frm.Name == "HelpForm")
                {
                    hlpform = (frm as HelpForm) ?? hlpform;
                    break;
                }
            }

            // The help window is pointed at this form's topic before it is brought forward and
            // shown.
            hlpform.SetStartAt("NICSFormIL");
            hlpform.BringToFront();
            hlpform.WindowState = FormWindowState.Normal;
            hlpform.Focus();
            bool focused = hlpform.Focused;
            hlpform.Show();
        }

        private void RefreshGrids()
        {
            statusModels = dataAccess.GetStatusModels(4);
            List<Status_Model> Reason = new List<Status_Model>();
            // The loop walks backward so RemoveAt never shifts an unvisited item; with three items
            // and index 1 removed, the old index 2 moves to 1, which has already been checked.
            for (int i = statusModels.Count - 1; i >= 0; i--)
            {
                // Records with a blank description are never treated as "Reason" and stay in the
                // first grid.
                if (!Validate_MethodLib.IsBlank(statusModels[i].Status_Description))
                {
                    if (statusModels[i].Status_Description.ToString() == "Reason")
                    {
                        Reason.Add(statusModels[i]);
                        statusModels.RemoveAt(i);
                    }
                }
            }
            // Both grids get new lists on each refresh, so any earlier row selection is lost.
            dataGridView.DataSource = statusModels;
            dataGrid.DataSource = Reason;
        }

        private void OnFormClosing(object sender, CancelEventArgs e)
        {
            // With no selected row the event is cancelled and an alert is shown; the idle timer is
            // stopped only when the event goes ahead.
            if (dataGridView.SelectedRows.Count == 0)
            {
                errorCount += 1;
                new AlertEntry("Please select a record.", errorCount, 5, 0, eDesktopAlertColor.Default, eAlertPosition.BottomRight).Show();
                e.Cancel = true;
                return;
            }
            idleTimer.Stop();
        }

        private void OnMenuClosing(object sender, ToolStripDropDownClosingEventArgs e)
        {
            // The idle timer is restarted whenever the drop-down closes, whatever the reason it
            // closed.
            idleTimer.Start();
        }

        private void ProcessSelectedRecord(object sender, EventArgs e)
        {
            // Column index 4 of the selected row holds the transaction number; Convert.ToInt32
            // turns a null cell into 0.
            int transnum = Convert.ToInt32(dataGridView.Rows[dataGridView.SelectedRows[0].Index].Cells[4].Value);
            currentRecord = dataAccess.GetF4473(transnum);
            // A failed check shows an alert and returns at once, so the grids are not refreshed on
            // this path.
            if (!RunNtnCheck())
            {
                errorCount += 1;
                new AlertEntry("?, the current status will need to change to 'Flagged'" + transnum.ToString() + ".", errorCount, 5, 0, eDesktopAlertColor.Default, eAlertPosition.BottomRight).Show();
                return;
            }
            // When this check is false, nothing is updated, but the grids are still refreshed at
            // the end.
            if (RunSignatureCheck())
            {
                // Status code 3 with "Denied" and the current time is written first; record edits
                // follow only if that update succeeds.
                if (dataAccess.UpdateNICSStatus(transnum, 3, "Denied", DateTime.Now))
                {
                    errorCount += 1;
                    new AlertEntry("?, has been marked denied due to answers on ATF Form 4473." + transnum.ToString() + ".", errorCount, 5, 0, eDesktopAlertColor.Default, eAlertPosition.BottomRight).Show();
                    DateTime newtime = currentRecord.CreateTime;
                    DateTime now = DateTime.Now;
                    // Compared against today's midnight, so a record created at 09:30 today
                    // passes; if it also has Proceeded equal to 0, its Status_Code becomes 19 and
                    // Create_Time is reset to today's date.
                    if (newtime >= now.Date && currentRecord.Proceeded == 0)
                    {
                        currentRecord.Status_Code = 19;
                        currentRecord.Create_Time = DateTime.Now.Date;
                    }
                    else if (currentRecord.Proceed_Status == 2)
                    {
                        // The code is set to 3 before the dialog opens, so it stays 3 even when
                        // the dialog is cancelled.
                        currentRecord.Proceed_Code = 3;
                        // The dialog's date is copied only when the dialog is confirmed.
                        using (ProceedDate pd = new ProceedDate("F4473"))
                        {
                            // The using block disposes the dialog once its value has been read.
                            DialogResult dr = pd.ShowDialog();
                            if (dr == DialogResult.OK)
                                currentRecord.Proceed_Date = pd.dateTimeInputProceed.Value;
                        }
                    }

                    // The record is saved after every successful status update, whether or not
                    // either branch above changed it.
                    bool verify = dataAccess.UpdateF4473(currentRecord);
                }
                else
                {
                    errorCount += 1;
                    // This alert is shown when the status update returns false; currentRecord is
                    // then neither edited nor saved.
                    new AlertEntry("?, the current status will need to change to 'Denied'" + transnum.ToString() + ".", errorCount, 5, 0, eDesktopAlertColor.Default, eAlertPosition.BottomRight).Show();
                }
            }
            // Reloads both grids so they show the status written above.
            RefreshGrids();
        }
    }
}
