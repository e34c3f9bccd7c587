/*
 * A Windows Forms window that loads status rows through DataAccess, moves those whose trimmed
 * status text matches a stored string into primaryGrid and shows the rest in secondaryGrid. When a
 * row in secondaryGrid is processed, its F4473 record is loaded into currentRecord, validated,
 * passed through signature capture, given a status-history entry, updated and saved, and then both
 * grids are reloaded. Each outcome raises a desktop alert numbered from the shared alertCode
 * counter. On load, refreshControl starts only if the user has a saved interval setting, while
 * alertTimer always starts.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using TelvoLio.Models;
using TelvoLio.Controls;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using TelvoLio.WebHelp;
using PdfExport;

namespace TelvoLio.LEEP
{
    public partial class NICSFormVA : OfficeForm
    {
       
        /// <summary>
        /// Running counter shared by every alert this form raises: each alert first adds a stored
        /// amount to it, then passes the new total to AlertNotification.
        /// </summary>
        long alertCode = 0;
        List<Status_Model> statusList;
        /// <summary>
        /// Record loaded for the selected secondaryGrid row by ProcessSelectedRecord and written
        /// back through UpdateF4473.
        /// </summary>
        F4473 currentRecord;
        private IContainer components;
        private NavigationPane navigationPane;
        private NavigationPanePanel navigationPanePanel;
        private ButtonItem navigationButton;
        private WebBrowser pageBrowser;
        private ContextMenuStrip contextMenuMain;
        private ToolStripMenuItem menuItemOpen;
        private ToolStripMenuItem emailMenuItem;
        private ToolStripMenuItem menuItemPrint;
        private ToolStripSeparator separatorMain;
        private ToolStripMenuItem menuItemClose;
        private System.Windows.Forms.Timer alertTimer;
        private ToolStripSeparator separatorSecondary;
        private ToolStripMenuItem menuItemAlertOne;
        private ToolStripMenuItem menuItemAlertTwo;
        private ToolStripMenuItem menuItemAlertThree;
        private TableLayoutPanel layoutPanel;
        private DataGridViewX primaryGrid;
        private DataGridViewX secondaryGrid;
        private TimerControl refreshControl;
        private ContextMenuStrip contextMenuGrid;
        private ToolStripMenuItem contextItemTwo;
        private ToolStripMenuItem contextItemOne;
        private ToolStripMenuItem menuItemGridFilter;
        private ToolStripMenuItem contextItemSix;
        private ToolStripSeparator separatorGridOne;
        private ToolStripMenuItem contextItemThree;
        private ToolStripSeparator separatorGridTwo;
        private ToolStripMenuItem contextItemFive;
        private ToolStripMenuItem contextItemFour;
        private DataGridViewTextBoxColumn gridColumn01;
        private DataGridViewTextBoxColumn gridColumn02;
        private DataGridViewTextBoxColumn gridColumn03;
        private DataGridViewTextBoxColumn gridColumn04;
        private DataGridViewTextBoxColumn gridColumn05;
        private DataGridViewTextBoxColumn gridColumn06;
        private DataGridViewTextBoxColumn gridColumn07;
        private DataGridViewTextBoxColumn gridColumn08;
        private DataGridViewTextBoxColumn gridColumn09;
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
        DataAccess dataAccess = new DataAccess();
        int primarySortColumn = ResourceBlob.ReadInt32(50588);
        int pollInterval = ResourceBlob.ReadInt32(50592);
        PdfTableExporter lookupHelper = new PdfTableExporter();
       
        /// <summary>
        /// The user id goes to both refreshControl and CurrentUser; OnFormLoad later reads it back
        /// through CurrentUser.GetUserId to look up the refresh setting.
        /// </summary>
        public NICSFormVA(int user_id)
        {
            InitializeComponent();
            refreshControl.SetUser(user_id);
            CurrentUser.SetUserId(user_id);
        }
        private void OnFormLoad(object sender, EventArgs e)
        {
            RefreshGrids();
            // A missing or empty setting leaves refreshControl stopped; a value such as "60000"
            // becomes Interval 60000, and a non-numeric value makes int.Parse throw.
            string path = dataAccess.GetUserSetting(CurrentUser.GetUserId(), StringTable.Get(38526));

            if (!string.IsNullOrEmpty(path))
            {
                refreshControl.Interval = int.Parse(path);
                refreshControl.Start();
            }
           
            // Started whether or not the refresh setting exists.
            alertTimer.Start();
        }
        /// <summary>
        /// Reuses the first open form whose Name matches; if that form is not a HelpForm, the `as`
        /// cast gives null and the new instance is used instead.
        /// </summary>
        private void ShowHelpWindow(object sender, HelpEventArgs hlpevent)
        {
            HelpForm helpform = new HelpForm();
            foreach (Form form in Application.OpenForms)
            {
                if (form.Name == StringTable.Get(38535))
                {
                    helpform = (form as HelpForm) ?? helpform;
                    break;
                }
            }

            helpform.ShowPage(StringTable.Get(38580));
            helpform.Show();
            // Restores a minimized window before bringing it forward, so a reused help window
            // becomes visible again.
            helpform.WindowState = FormWindowState.Normal;
            helpform.BringToFront();
            bool wx = helpform.Focus();
            helpform.Activate();
        }

        private void RefreshGrids()
        {
            statusList = dataAccess.GetStatusModels(ResourceBlob.ReadInt32(46340));
            List<Status_Model> pendingList = new List<Status_Model>();
            // Walking from high indexes toward low ones means RemoveAt only shifts entries that
            // have already been visited.
            for (int i = statusList.Count - ResourceBlob.ReadInt32(46344); i >= ResourceBlob.ReadInt32(46352); i -= ResourceBlob.ReadInt32(46348))
            {
                // Rows with null or empty status text are skipped and stay in statusList.
                if (!string.IsNullOrEmpty(statusList[i].status_text))
                {
                    // Exact, case-sensitive comparison after trimming; matches move into
                    // pendingList in the reverse of their original order.
                    if (statusList[i].status_text.Trim() == StringTable.Get(38720))
                    {
                        pendingList.Add(statusList[i]);
                        statusList.RemoveAt(i);
                    }
                }
            }
            // After the loop, statusList holds only the rows that did not match, so each row is
            // bound to exactly one grid.
            secondaryGrid.DataSource = statusList.ToDataTable();
            primaryGrid.DataSource = pendingList.ToDataTable();
        }

        private void OnFormClosingCheck(object sender, CancelEventArgs e)
        {
            // With nothing selected in secondaryGrid, an alert is shown, Cancel is set from a
            // stored value, and alertTimer keeps running.
            if (secondaryGrid.SelectedRows.Count == 0)
            {
                alertCode += ResourceBlob.ReadInt32(46356);
                new AlertNotification(StringTable.Get(38735), alertCode, ResourceBlob.ReadInt32(46360), ResourceBlob.ReadInt32(46364), (DevComponents.DotNetBar.Controls.eDesktopAlertColor)ResourceBlob.ReadInt32(46368), (DevComponents.DotNetBar.Controls.eAlertPosition)ResourceBlob.ReadInt32(46372)).Show();
                e.Cancel = ResourceBlob.ReadInt32(46376) != 0;
                return;
            }
            alertTimer.Stop();
        }

        /// <summary>
        /// Restarts alertTimer every time the menu drop-down closes.
        /// </summary>
        private void OnMenuDropDownClosing(object sender, ToolStripDropDownClosingEventArgs e)
        {
            alertTimer.Start();
        }

        private void ProcessSelectedRecord(object sender, EventArgs e)
        {
            // Requires at least one selected row; the id is read from a fixed cell of the first
            // selected row's grid row.
            int f4473_id = Convert.ToInt32(secondaryGrid.Rows[secondaryGrid.SelectedRows[ResourceBlob.ReadInt32(46380)].Index].Cells[ResourceBlob.ReadInt32(46384)].Value);
            currentRecord = dataAccess.GetF4473(f4473_id);

            // If validation fails, no history entry is written and the method returns before
            // RefreshGrids.
            if (!ValidateAndSave())
            {
                alertCode += ResourceBlob.ReadInt32(46388);
                new AlertNotification(StringTable.Get(31084) + f4473_id.ToString() + StringTable.Get(31207), alertCode, ResourceBlob.ReadInt32(46392), ResourceBlob.ReadInt32(46396), (DevComponents.DotNetBar.Controls.eDesktopAlertColor)ResourceBlob.ReadInt32(46400), (DevComponents.DotNetBar.Controls.eAlertPosition)ResourceBlob.ReadInt32(46404)).Show();
                return;
            }
            // If signature capture returns false, nothing is written and no alert is shown; only
            // the grids are reloaded.
            if (CaptureSignatures())
            {
                if (dataAccess.InsertStatusHistory(f4473_id, ResourceBlob.ReadInt32(46408), StringTable.Get(31210), DateTime.Now))
                {
                    alertCode += ResourceBlob.ReadInt32(46412);
                    new AlertNotification(StringTable.Get(31225) + f4473_id.ToString() + StringTable.Get(31207), alertCode, ResourceBlob.ReadInt32(46416), ResourceBlob.ReadInt32(46420), (DevComponents.DotNetBar.Controls.eDesktopAlertColor)ResourceBlob.ReadInt32(46424), (DevComponents.DotNetBar.Controls.eAlertPosition)ResourceBlob.ReadInt32(46428)).Show();

                    DateTime now = DateTime.Now;
                    // Example: a StatusCreatedAt of yesterday 15:00 is earlier than today's
                    // midnight, so a record with StatusId 0 gets the stored status and today's
                    // date. The NICS branch is only tried when this one does not apply.
                    if (currentRecord.StatusCreatedAt < now.Date && currentRecord.StatusId == 0)
                    {
                        currentRecord.StatusId = ResourceBlob.ReadInt32(46432);
                        currentRecord.StatusCreatedAt = DateTime.Now.Date;
                    }
                    else if (currentRecord.NicsStatusId == ResourceBlob.ReadInt32(46436))
                    {
                        // NicsStatusId changes even if the dialog is cancelled; only
                        // NicsProceedDate depends on the user choosing OK.
                        currentRecord.NicsStatusId = ResourceBlob.ReadInt32(46440);
                        using (ProceedDate proceedDate = new ProceedDate(StringTable.Get(14832)))
                        {
                            if (proceedDate.ShowDialog() == DialogResult.OK)
                                currentRecord.NicsProceedDate = proceedDate.dateTimeInputProceed.Value;
                        }
                    }
                    // Saves the record whenever the history insert succeeded, whether or not
                    // either branch changed it.
                    dataAccess.UpdateF4473(currentRecord);
                }
                else
                {
                    // The history insert failed, so currentRecord is not saved.
                    alertCode += ResourceBlob.ReadInt32(46444);
                    new AlertNotification(StringTable.Get(31296) + f4473_id.ToString() + StringTable.Get(31207), alertCode, ResourceBlob.ReadInt32(46448), ResourceBlob.ReadInt32(46452), (DevComponents.DotNetBar.Controls.eDesktopAlertColor)ResourceBlob.ReadInt32(46456), (DevComponents.DotNetBar.Controls.eAlertPosition)ResourceBlob.ReadInt32(46460)).Show();
                }
            }
            // Reached on every path except the validation failure, so the grids reflect any status
            // change just written.
            RefreshGrids();
        }
    }
}
