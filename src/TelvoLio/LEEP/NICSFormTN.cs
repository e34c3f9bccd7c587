/*
 * A Windows form that lists status records in a main grid and shows the firearm rows for the
 * current transfer in a detail grid. On load it binds the status list, optionally starts the
 * refresh control from a per-machine setting, starts the alert timer, fetches pending records and
 * fills the detail grid. Processing a selected row loads its F4473 record and runs two boolean
 * checks. If both pass, it updates the NICS status, adjusts and saves the record, and then rebinds
 * the main grid. Every user-facing message shares the running alertCount, which is raised before
 * each PushNotification is shown.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;

using TelvoLio.Classes;
using TelvoLio.Controls;
using TelvoLio.Models;
using TelvoLio.WebHelp;

using PdfExport;

namespace TelvoLio.LEEP
{
    public partial class NICSFormTN : OfficeForm
    {
        private int selectedRowIndex;
        private DataTable reportTable;
        /// <summary>
        /// Running counter passed to every PushNotification; each notification site adds its own
        /// increment before showing the alert.
        /// </summary>
        private long alertCount;
        private List<Status_Model> statusList;
        /// <summary>
        /// Filled by LoadRecords from the current row's transfer id and bound directly as
        /// detailGrid's data source.
        /// </summary>
        private List<TempFirearm_Model> tempFirearms;
        /// <summary>
        /// Set by OnProcessClick from the selected row's transfer id, possibly changed there, then
        /// written back through UpdateF4473.
        /// </summary>
        private F4473 currentRecord;
        private SHDocVw.WebBrowser legacyBrowser;
        private IContainer components;
        private NavigationPane navigationPane;
        private NavigationPanePanel navigationPanePanel;
        private ButtonItem toolbarButton;
        private System.Windows.Forms.WebBrowser webBrowser;
        private DataGridViewX dataGrid;
        private ContextMenuStrip gridContextMenu;
        private ToolStripMenuItem clearMenuItem;
        private ToolStripMenuItem editMenuItem2;
        private ToolStripMenuItem deleteMenuItem;
        private ToolStripSeparator menuSeparatorOne;
        private ToolStripMenuItem viewMenuItem;
        private System.Windows.Forms.Timer alertTimer;
        private ToolStripSeparator menuSeparatorTwo;
        private SuperTooltip superTooltip;
        private DataGridViewX detailGrid;
        private TableLayoutPanel layoutPanel;
        private TimerControl refreshControl;
        private ToolStripSeparator menuSeparatorThree;
        private ToolStripMenuItem saveMenuItem;
        private ToolStripMenuItem editMenuItem;
        private ToolStripMenuItem closeMenuItem;
        private DataGridViewTextBoxColumn GridColumn1;
        private DataGridViewTextBoxColumn GridColumn2;
        private DataGridViewTextBoxColumn GridColumn3;
        private DataGridViewTextBoxColumn GridColumn4;
        private DataGridViewTextBoxColumn GridColumn5;
        private DataGridViewTextBoxColumn GridColumn6;
        private DataGridViewTextBoxColumn GridColumn7;
        private DataGridViewTextBoxColumn GridColumn8;
        private DataGridViewTextBoxColumn GridColumn9;
        private DataGridViewTextBoxColumn GridColumn10;
        private DataGridViewTextBoxColumn GridColumn11;
        private DataGridViewTextBoxColumn GridColumn12;
        private DataGridViewTextBoxColumn GridColumn13;
        private DataGridViewTextBoxColumn GridColumn14;
        private DataGridViewTextBoxColumn GridColumn15;
        private DataGridViewTextBoxColumn GridColumn16;
        private DataGridViewTextBoxColumn GridColumn17;
        private DataGridViewTextBoxColumn GridColumn18;
        private DataGridViewTextBoxColumn GridColumn19;
        private DataGridViewTextBoxColumn GridColumn20;
        private DataGridViewTextBoxColumn GridColumn21;
        private DataGridViewTextBoxColumn GridColumn22;
        private DataGridViewTextBoxColumn GridColumn23;
        private DataGridViewTextBoxColumn GridColumn24;
        private DataGridViewTextBoxColumn GridColumn25;
        private DataGridViewTextBoxColumn GridColumn26;
        private DataGridViewTextBoxColumn GridColumn27;
        private DataGridViewTextBoxColumn GridColumn28;
        /// <summary>
        /// One shared DataAccess instance serves every query and update issued by this form.
        /// </summary>
        private DataAccess dataAccess = new DataAccess();
        private int currentRow = ResourceBlob.ReadInt32(42040);
        private PdfTableExporter sessionState = new PdfTableExporter();

        /// <summary>
        /// The user id is handed to refreshControl, so this must follow InitializeComponent, which
        /// creates that control.
        /// </summary>
        public NICSFormTN(int user_id)
        {
            InitializeComponent();

            refreshControl.user_id = user_id;

            Initial_Checks.set_user_id(user_id);
        }

        /// <summary>
        /// Builds a TNExtraCrap owned by this form and replaces IDQuery with the string form of its
        /// result; ForBrowser is passed by reference but never read or assigned.
        /// </summary>
        private void ResolveCellValue(ref object IDQuery, ref bool ForBrowser)
        {
            TNExtraCrap extraCrap = new TNExtraCrap();
            extraCrap.SetOwner(this);
            IDQuery = extraCrap.GetResult().ToString();
        }

        /// <summary>
        /// Statuses are bound before LoadRecords runs, so the grid has rows for LoadRecords to read
        /// a transfer id from.
        /// </summary>
        private void OnFormLoad(object sender, EventArgs e)
        {
            LoadStatuses();
            // When the machine setting is null or empty, the refresh control is neither configured
            // nor started; any other value must parse as a boolean, or Convert.ToBoolean throws.
            string statusSettings = dataAccess.GetMachineSetting(Environment.MachineName, StringTable.Get(38526));
            if (!string.IsNullOrEmpty(statusSettings))
            {
                refreshControl.chk_Blink(Convert.ToBoolean(statusSettings));
                refreshControl.Start();
            }
            alertTimer.Start();
            reportTable = dataAccess.GetPendingF4473Records(StringTable.Get(53364));
            LoadRecords();
        }

        /// <summary>
        /// Reads the transfer id from a fixed column of the grid's current row and rebinds the
        /// detail grid to that transfer's firearms. Any exception is swallowed, such as when there
        /// is no current row or the cell holds no number, and the detail grid then keeps its
        /// previous data.
        /// </summary>
        private void LoadRecords()
        {
            try
            {
                int rowIndex = dataGrid.CurrentRow.Index;
                int transferId = Convert.ToInt32(dataGrid.Rows[rowIndex].Cells[ResourceBlob.ReadInt32(38808)].Value);
                tempFirearms = dataAccess.GetTempFirearmsByID(transferId);
                detailGrid.DataSource = tempFirearms;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Reuses an already open form whose Name matches, provided it really is a HelpForm;
        /// otherwise the new HelpForm created first is shown. Either way the form is loaded, shown
        /// and brought to the front.
        /// </summary>
        private void OnHelpRequested(object sender, HelpEventArgs hlpevent)
        {
            HelpForm helpForm = new HelpForm();
            foreach (Form form in Application.OpenForms)
            {
                if (form.Name == StringTable.Get(38535))
                {
                    helpForm = (form as HelpForm) ?? helpForm;
                    break;
                }
            }

            helpForm.LoadPage(StringTable.Get(38580));
            helpForm.Show();
            helpForm.WindowState = (FormWindowState)ResourceBlob.ReadInt32(38812);
            helpForm.BringToFront();
            helpForm.Focus();
            helpForm.Activate();
        }

        /// <summary>
        /// Replaces the main grid's data source with a new table built from the status models, so
        /// the grid's previous rows and selection are discarded.
        /// </summary>
        private void LoadStatuses()
        {
            statusList = dataAccess.GetStatusModels(ResourceBlob.ReadInt32(38816));
            dataGrid.DataSource = ListToDataTable.ToDataTable<Status_Model>(statusList);
        }

        /// <summary>
        /// With no row selected, shows a notification and sets Cancel from a stored value before
        /// returning, so the alert timer is not stopped on that path. With a selection, the timer
        /// is stopped and closing goes ahead.
        /// </summary>
        private void OnFormClosing(object sender, CancelEventArgs cancelEventArgs)
        {
            if (dataGrid.SelectedRows.Count == 0)
            {
                alertCount += ResourceBlob.ReadInt32(38820);
                new PushNotification(StringTable.Get(38735), alertCount, ResourceBlob.ReadInt32(38824), ResourceBlob.ReadInt32(38828), (eDesktopAlertColor)ResourceBlob.ReadInt32(38832), (eAlertPosition)ResourceBlob.ReadInt32(38836)).Show();

                cancelEventArgs.Cancel = ResourceBlob.ReadInt32(38840) != 0;
                return;
            }
            alertTimer.Stop();
        }

        /// <summary>
        /// Restarts the alert timer whenever a drop-down menu finishes closing.
        /// </summary>
        private void OnMenuDropDownClosing(object sender, ToolStripDropDownClosingEventArgs e)
        {
            alertTimer.Start();
        }

        private void OnProcessClick(object sender, EventArgs e)
        {
            // The transfer id comes from a fixed column of the selected row found at a stored
            // index; indexing SelectedRows throws if no row at that index is selected.
            int transferId = Convert.ToInt32(dataGrid.Rows[dataGrid.SelectedRows[ResourceBlob.ReadInt32(38844)].Index].Cells[ResourceBlob.ReadInt32(38848)].Value);
            currentRecord = dataAccess.GetF4473ByTransferId(transferId);
            // On failure, the user is notified and the method returns early, so LoadStatuses is
            // not called on this path.
            if (!TryProcessNtn())
            {
                alertCount += ResourceBlob.ReadInt32(38852);
                new PushNotification(StringTable.Get(31084) + transferId.ToString() + StringTable.Get(31207), alertCount, ResourceBlob.ReadInt32(38856), ResourceBlob.ReadInt32(38860), (eDesktopAlertColor)ResourceBlob.ReadInt32(38864), (eAlertPosition)ResourceBlob.ReadInt32(38868)).Show();
                return;
            }

            // If CaptureSignatures returns false, nothing is updated and only the grid reload at
            // the end runs.
            if (CaptureSignatures())
            {
                if (dataAccess.UpdateNICSStatus(transferId, ResourceBlob.ReadInt32(38872), StringTable.Get(31210), DateTime.Now))
                {
                    alertCount += ResourceBlob.ReadInt32(38876);
                    new PushNotification(StringTable.Get(31225) + transferId.ToString() + StringTable.Get(31207), alertCount, ResourceBlob.ReadInt32(38880), ResourceBlob.ReadInt32(38884), (eDesktopAlertColor)ResourceBlob.ReadInt32(38888), (eAlertPosition)ResourceBlob.ReadInt32(38892)).Show();

                    DateTime proceedDate = currentRecord.Proceed_Date;
                    DateTime now = DateTime.Now;
                    // Compares against today's midnight, so the test is "before today". A proceed
                    // date of yesterday 15:00 with now at today 09:00 passes, while today 08:00
                    // does not. Only records with Status_Code 0 get the new code and today's date.
                    if (proceedDate < now.Date && currentRecord.Status_Code == 0)
                    {
                        currentRecord.Status_Code = ResourceBlob.ReadInt32(38896);
                        now = DateTime.Now;
                        currentRecord.Status_Date = now.Date;
                    }
                    else if (currentRecord.Days_Old == ResourceBlob.ReadInt32(38900))
                    {
                        // Days_Old is reset first, then a new Proceed_Date is stored only if the
                        // dialog is confirmed.
                        currentRecord.Days_Old = ResourceBlob.ReadInt32(38904);
                        using (ProceedDate frm = new ProceedDate(StringTable.Get(14832)))
                        {
                            // The dialog's date is taken only when the dialog is confirmed.
                            if (frm.ShowDialog() == DialogResult.OK)
                                currentRecord.Proceed_Date = frm.dateTimeInputProceed.Value;
                        }
                    }
                    // The record is saved whenever the status update succeeded, including when
                    // neither branch changed it.
                    dataAccess.UpdateF4473(currentRecord);
                }
                else
                {
                    alertCount += ResourceBlob.ReadInt32(38908);
                    new PushNotification(StringTable.Get(31296) + transferId.ToString() + StringTable.Get(31207), alertCount, ResourceBlob.ReadInt32(38912), ResourceBlob.ReadInt32(38916), (eDesktopAlertColor)ResourceBlob.ReadInt32(38920), (eAlertPosition)ResourceBlob.ReadInt32(38924)).Show();
                }
            }
            // Rebinding here shows the updated statuses, but it also clears the grid's current
            // selection.
            LoadStatuses();
        }
    }
}
