/*
 * Shows a grid of status rows and a grid of temporary firearms for the row the user picks, and
 * lets the user set a row's status from its context menu. The constructor records the store
 * information passed in, sets the refresh panel up for the user and may load an authorization page
 * into the embedded browser. On load, the form fills the status grid, starts both timers and reads
 * one OwnerFFL row. Each status change reads the transfer id from the selected status row, updates
 * it through DataAccess, shows a green or red desktop alert and then rebuilds the status grid. The
 * accumulatedTotal counter is shared by both status-change handlers.
 */
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using TelvoLio.Controls;
using TelvoLio.Models;
using TelvoLio.WebHelp;
using PdfExport;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace TelvoLio.LEEP
{
    public partial class PistolFormWA : OfficeForm
    {
        #region "Variables"

        /// <summary>
        /// One DataAccess instance serves every query and update on this form, so all of them go
        /// through the same object.
        /// </summary>
        DataAccess dataAccess = new DataAccess();
        private int hoveredRowIndex;
        private const string allowedCharacters = "0123456789/";
        List<Status_Model> statusList;
        List<TempFirearm_Model> pistols;
        F4473 form4473;
        private DataTable resultTable;
        /// <summary>
        /// Grows by a fixed step after every status change, whether it succeeded or failed, and is
        /// passed to each alert. It is never reset, so the value keeps rising for as long as the
        /// form stays open.
        /// </summary>
        private Int64 accumulatedTotal = 0;
        /// <summary>
        /// Field initializers run before the constructor body, so this value is read from
        /// ResourceBlob when the form is created.
        /// </summary>
        private int loadLimit = ResourceBlob.ReadInt32(57004);
        #endregion

        #region "Controls"

        private IContainer components;
        private NavigationPane navigationPane;
        private NavigationPanePanel navigationPanePanel;
        private ButtonItem buttonItem;
        private WebBrowser browser;
        private ContextMenuStrip contextMenu;
        private ToolStripMenuItem contextMenuItemOne;
        private ToolStripMenuItem contextMenuItemTwo;
        private ToolStripMenuItem contextMenuItemThree;
        private ToolStripSeparator contextMenuSeparator;
        private ToolStripMenuItem contextMenuItemFour;
        /// <summary>
        /// Started on load and again whenever the context menu closes. It is stopped only when the
        /// form actually closes.
        /// </summary>
        private Timer refreshTimer;
        private ToolStripSeparator contextMenuSeparatorTwo;
        private SuperTooltip superTooltip;
        private TableLayoutPanel layoutPanel;
        /// <summary>
        /// Set up with the user id in the constructor; its interval comes from the REFRESH setting
        /// when the form loads.
        /// </summary>
        private TimerControl refreshPanel;
        private ToolStripMenuItem contextMenuItemFive;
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
        /// <summary>
        /// Bound straight to the firearm list that LoadFirearms returns for the current status row.
        /// </summary>
        private DataGridViewX dataGridView;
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
        private DataGridViewTextBoxColumn gridColumn29;
        private DataGridViewTextBoxColumn gridColumn30;
        private DataGridViewTextBoxColumn gridColumn31;
        private DataGridViewTextBoxColumn gridColumn32;
        private DataGridViewTextBoxColumn gridColumn33;
        private DataGridViewTextBoxColumn gridColumn34;
        private DataGridViewTextBoxColumn gridColumn35;
        private DataGridViewTextBoxColumn gridColumn36;
        private DataGridViewTextBoxColumn gridColumn37;
        private DataGridViewTextBoxColumn gridColumn38;
        private DataGridViewTextBoxColumn gridColumn39;
        private DataGridViewTextBoxColumn gridColumn40;
        private DataGridViewTextBoxColumn gridColumn41;
        /// <summary>
        /// Bound to a DataTable built from statusList. The status handlers read the transfer id
        /// from a fixed cell index in this grid.
        /// </summary>
        private DataGridViewX dataGridViewTwo;
        private DataGridViewTextBoxColumn gridColumn42;
        private DataGridViewTextBoxColumn gridColumn43;
        private DataGridViewTextBoxColumn gridColumn44;
        private DataGridViewTextBoxColumn gridColumn45;
        private DataGridViewTextBoxColumn gridColumn46;
        private DataGridViewTextBoxColumn gridColumn47;
        private DataGridViewTextBoxColumn gridColumn48;
        private DataGridViewTextBoxColumn gridColumn49;
        private DataGridViewTextBoxColumn gridColumn50;
        private DataGridViewTextBoxColumn gridColumn51;
        private DataGridViewTextBoxColumn gridColumn52;
        private DataGridViewTextBoxColumn gridColumn53;
        private DataGridViewTextBoxColumn gridColumn54;
        private DataGridViewTextBoxColumn gridColumn55;
        #endregion

        #region "Form Methods and Functions"

        public PistolFormWA(DataTable StoreInfoDT, int user_id)
        {
            // Runs before InitializeComponent, so the store information is already recorded when
            // the controls are built.
            TelvoLio.Classes.Cache.OwnerFFLInfo.StoreInfoClass.ReturnInfo(StoreInfoDT);
            InitializeComponent();
            refreshPanel.SetTimer(user_id);
            TelvoLio.Classes.GlobalFeatures.FunctionChecker(user_id);

            // Load EZChek
            if (TelvoLio.Classes.ApplicationFeatures.Find_EZCheck())
            {
                ChekGuard.Load(browser, new Uri(Services.ApplicationSettings.EZCHEK_AUTHORIZATION_URL, UriKind.Absolute));
            }
        }

        private void HandleFormLoad(object sender, EventArgs e)
        {
            LoadStatuses();
            // The setting comes back as a string. An empty or null value skips the interval setup
            // and leaves the refresh panel stopped.
            string Refresh_Value = Functions.Misc.GetSetting(dataAccess, Functions.Misc.cSettings.SYSTEM_SETTINGS, "REFRESH");

            if (!string.IsNullOrEmpty(Refresh_Value))
            {
                // Convert.ToInt32 throws FormatException on text that is not numeric, so the
                // REFRESH setting must hold an integer.
                refreshPanel.Interval = Convert.ToInt32(Refresh_Value);
                refreshPanel.Start();
            }
            // Runs whatever the REFRESH setting is, unlike the refresh panel above.
            refreshTimer.Start();
            resultTable = dataAccess.Select("SELECT * FROM OwnerFFL LIMIT 1");
        }

        private void OnHelpRequested(object sender, HelpEventArgs hlpevent)
        {
            HelpForm OpenHelp = new HelpForm();
            // Looks for a help window that is already open so it can be reused. The `??` keeps the
            // new instance if a form with that name is not a HelpForm.
            foreach (System.Windows.Forms.Form oFrm in System.Windows.Forms.Application.OpenForms)
            {
                if (oFrm.Name == "HelpForm")
                {
                    OpenHelp = (oFrm as HelpForm) ?? OpenHelp;
                    break;
                }
            }

            OpenHelp.LoadTopic(StringTable.Get(38580));
            OpenHelp.Show();
            // Restoring to Normal first brings a minimized help window back before it is raised
            // and focused.
            OpenHelp.WindowState = FormWindowState.Normal;
            OpenHelp.BringToFront();
            OpenHelp.Focus();
            OpenHelp.Activate();
        }

        private void OnFormClosing(object sender, CancelEventArgs e)
        {
            // Closing is blocked whenever no status row is selected, so the form closes only while
            // a row in the status grid is selected.
            if (dataGridViewTwo.SelectedRows.Count == 0)
            {
                e.Cancel = true;
            }
            else
            {
                refreshTimer.Stop();
            }
        }


        private void OnMenuDropDownClosing(object sender, ToolStripDropDownClosingEventArgs e)
        {
            // Restarts the refresh timer each time the context menu dropdown closes, whichever
            // item was picked.
            refreshTimer.Start();
        }

        private void ShowSelectionAlert(object sender, EventArgs e)
        {
            // SelectedRows[0] throws ArgumentOutOfRangeException when no row is selected, so this
            // handler needs a selection.
            int transferId = Convert.ToInt32(dataGridViewTwo.Rows[dataGridViewTwo.SelectedRows[0].Index].Cells[ResourceBlob.ReadInt32(50616)].Value);

            // The returned bool picks the alert: true gives a green alert with the success text,
            // false gives a red one with the failure text. The transfer id is put into the message
            // in both cases.
            if (dataAccess.UpdateNICSStatus(transferId, ResourceBlob.ReadInt32(50620), StringTable.Get(31210), DateTime.Now))
            {
                accumulatedTotal += ResourceBlob.ReadInt32(50624);
                Misc.CreateAlert(StringTable.Get(31225) + transferId.ToString() + StringTable.Get(31207), accumulatedTotal, ResourceBlob.ReadInt32(50628), ResourceBlob.ReadInt32(50632), eDesktopAlertColor.Green, eAlertPosition.BottomRight).Show();
            }
            else
            {
                accumulatedTotal += ResourceBlob.ReadInt32(50644);
                Misc.CreateAlert(StringTable.Get(31296) + transferId.ToString() + StringTable.Get(31207), accumulatedTotal, ResourceBlob.ReadInt32(50648), ResourceBlob.ReadInt32(50652), eDesktopAlertColor.Red, eAlertPosition.BottomRight).Show();
            }

            // Rebuilding the grid replaces its DataSource, so the change is shown, though the
            // current selection may be lost.
            LoadStatuses();
        }

        /// <summary>
        /// Works like ShowSelectionAlert but writes a different status code and text and uses its
        /// own alert strings.
        /// </summary>
        private void ShowDefaultAlert(object sender, EventArgs e)
        {
            int transferId = Convert.ToInt32(dataGridViewTwo.Rows[dataGridViewTwo.SelectedRows[0].Index].Cells[ResourceBlob.ReadInt32(50668)].Value);

            // The status is written with the local DateTime.Now as its timestamp.
            if (dataAccess.UpdateNICSStatus(transferId, ResourceBlob.ReadInt32(50672), StringTable.Get(38720), DateTime.Now))
            {
                accumulatedTotal += ResourceBlob.ReadInt32(50676);
                Misc.CreateAlert(StringTable.Get(38957) + transferId.ToString() + StringTable.Get(31207), accumulatedTotal, ResourceBlob.ReadInt32(50680), ResourceBlob.ReadInt32(50684), eDesktopAlertColor.Green, eAlertPosition.BottomRight).Show();
            }
            else
            {
                accumulatedTotal += ResourceBlob.ReadInt32(50696);
                Misc.CreateAlert(StringTable.Get(39028) + transferId.ToString() + StringTable.Get(31207), accumulatedTotal, ResourceBlob.ReadInt32(50700), ResourceBlob.ReadInt32(50704), eDesktopAlertColor.Red, eAlertPosition.BottomRight).Show();
            }

            LoadStatuses();
        }
        #endregion

        #region "SR Methods"

        private void LoadStatuses()
        {
            // Replaces statusList with the rows found for the stored key. The grid shows a
            // DataTable copy built from this list.
            statusList = f4473StatusLog.retrieveFormPistolResults(dataAccess, ResourceBlob.ReadInt32(50600));
            dataGridViewTwo.DataSource = TelvoLio.Classes.ListToDataTable.ToDataTable(statusList);
        }

        /// <summary>
        /// Any exception here, such as a null CurrentRow or a cell value that cannot convert, is
        /// caught and ignored, and the firearm grid keeps its previous data.
        /// </summary>
        private void LoadFirearms()
        {
            try
            {
                // Uses CurrentRow rather than SelectedRows, so it follows the cell focus even when
                // no row is selected.
                int row_num = dataGridViewTwo.CurrentRow.Index;
                int status_id = Convert.ToInt32(dataGridViewTwo.Rows[row_num].Cells[ResourceBlob.ReadInt32(50596)].Value);
                pistols = dataAccess.GetTempFirearmsByID(status_id);
                dataGridView.DataSource = pistols;
            }
            catch
            {
            }
        }
        #endregion
    }
}
