/*
 * Shows NICS status rows in two grids and drives a save flow for the selected transaction.
 * LoadStatusGrids fetches status models and splits them by response status, one part per grid; the
 * timer tick, the save handler and the cancelled proceed-date dialog all call it to refresh.
 * OnSaveRequested reads the transaction number from the selected row of dataGrid, loads its F4473
 * into currentRecord, runs the check and signature steps, updates the NICS status and then writes
 * adjusted proceed or delay fields back. errorCount is shared by every popup as a running count.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using TelvoLio.Classes;
using TelvoLio.WebHelp;
using DevComponents.DotNetBar.Controls;
using TelvoLio.Controls;
using TelvoLio.Models;
using Microsoft.Web.WebView2.WinForms;
using PdfExport;

namespace TelvoLio.LEEP
{
  public partial class NICSFormUT : OfficeForm
  {
    /// <summary>
    /// Running count handed to every NotifyPopup call; OnGridClosing adds one to it, while the save
    /// paths add amounts read from ResourceBlob.
    /// </summary>
    private long errorCount;
    /// <summary>
    /// Filled by LoadStatusGrids; after the split it holds only the rows that were not moved to
    /// recordGrid.
    /// </summary>
    private List<Status_Model> statusItems;
    /// <summary>
    /// Set in OnSaveRequested from the selected transaction, changed in memory, then saved through
    /// UpdateF4473.
    /// </summary>
    private F4473 currentRecord;
    private IContainer components;
    private WebBrowser browser;
    private ContextMenuStrip pageContextMenu;
    private ToolStripMenuItem previewItem;
    private ToolStripMenuItem exportItem;
    private ToolStripMenuItem exitMenuItem;
    private ToolStripSeparator firstMenuSeparator;
    private ToolStripMenuItem deleteItem;
    private System.Windows.Forms.Timer alertTimer;
    private ToolStripSeparator secondMenuSeparator;
    private ToolStripMenuItem copyMenuItem;
    private ToolStripMenuItem deleteMenuItem;
    private ToolStripMenuItem editItem;
    private ButtonItem helpButtonItem;
    private ContextMenuStrip gridMenu;
    private ToolStripMenuItem gridCopyMenuItem;
    private ToolStripMenuItem gridPasteMenuItem;
    private ToolStripMenuItem gridClearMenuItem;
    private ToolStripMenuItem gridExportMenuItem;
    private ToolStripSeparator gridSeparator;
    private ToolStripMenuItem gridSelectMenuItem;
    private ToolStripSeparator gridSecondSeparator;
    private ToolStripMenuItem gridRefreshMenuItem;
    private ToolStripMenuItem gridCloseMenuItem;
    private NavigationPane navigationPane;
    private NavigationPanePanel navigationPanePanel;
    private TableLayoutPanel layoutPanel;
    private DataGridViewX recordGrid;
    private TimerControl refreshControl;
    private DataGridViewX dataGrid;
    private ButtonItem pageButtonItem;
    private DataGridViewTextBoxColumn textColumn1;
    private DataGridViewTextBoxColumn textColumn2;
    private DataGridViewTextBoxColumn textColumn3;
    private DataGridViewTextBoxColumn textColumn4;
    private DataGridViewTextBoxColumn textColumn5;
    private DataGridViewTextBoxColumn textColumn6;
    private DataGridViewTextBoxColumn textColumn7;
    private DataGridViewTextBoxColumn textColumn8;
    private DataGridViewTextBoxColumn textColumn9;
    private DataGridViewTextBoxColumn textColumn10;
    private DataGridViewTextBoxColumn textColumn11;
    private DataGridViewTextBoxColumn textColumn12;
    private DataGridViewTextBoxColumn textColumn13;
    private DataGridViewTextBoxColumn textColumn14;
    private DataGridViewTextBoxColumn textColumn15;
    private DataGridViewTextBoxColumn textColumn16;
    private DataGridViewTextBoxColumn textColumn17;
    private DataGridViewTextBoxColumn textColumn18;
    private DataGridViewTextBoxColumn textColumn19;
    private DataGridViewTextBoxColumn textColumn20;
    private DataGridViewTextBoxColumn textColumn21;
    private DataGridViewTextBoxColumn textColumn22;
    private DataGridViewTextBoxColumn textColumn23;
    private DataGridViewTextBoxColumn textColumn24;
    private DataGridViewTextBoxColumn textColumn25;
    private DataGridViewTextBoxColumn textColumn26;
    private DataGridViewTextBoxColumn textColumn27;
    private DataGridViewTextBoxColumn textColumn28;
    private DataAccess dataAccess = new DataAccess();
    private PdfTableExporter formSettings = new PdfTableExporter();
    private DataTable pageTable = new DataTable();
    /// <summary>
    /// Field initializers like these run before the constructor body, so both values are read once
    /// per form instance.
    /// </summary>
    private int leftRowCount = ResourceBlob.ReadInt32(46328);
    private int expiryDays = ResourceBlob.ReadInt32(46332);
    private PdfTableExporter reportSettings = new PdfTableExporter();

    /// <summary>
    /// InitializeComponent must come first because it creates refreshControl, which SetTimer uses
    /// next.
    /// </summary>
    public NICSFormUT(int user_id)
    {
      InitializeComponent();
      
      refreshControl.SetTimer(user_id);
      
      Login.LoginState.ActiveUser(user_id);
    }

    private void RefreshStatusLabel(object sender, EventArgs e)
    {
      LoadStatusGrids();

      // The poll interval is only applied when the setting is non-empty; Convert.ToInt32 throws on
      // non-numeric text, and in that case alertTimer is not started.
      string pollSetting = dataAccess.GetCurrentSetting(Login.LoginState.GetActiveToken(), "liveLEEPNICSPollTimer");

      if (!String.IsNullOrEmpty(pollSetting))
      {
        refreshControl.Interval = Convert.ToInt32(pollSetting);
        refreshControl.Start();
      }

      // Reached after a successful reload whether or not a poll interval was found.
      alertTimer.Start();
    }

    private void HandleHelpRequested(object sender, HelpEventArgs hlpevent)
    {
      TelvoLio.WebHelp.HelpForm hlpForm = FormUtilities.GetHelpForm();
      // An open form named "HelpForm_5_2" is reused; if the cast with as yields null, the ?? keeps
      // the form from GetHelpForm.
      foreach (Form frm in Application.OpenForms)
        if (frm.Name == "HelpForm_5_2")
        {
          hlpForm = (frm as TelvoLio.WebHelp.HelpForm) ?? hlpForm;
          break;
        }
      hlpForm.Text = "NICS Form Help";
      hlpForm.BringToFront();
      hlpForm.WindowState = FormWindowState.Maximized;
      hlpForm.Show();
      hlpForm.Focus();
      hlpForm.Activate();
    }

    private void LoadStatusGrids()
    {
      statusItems = dataAccess.GetStatusModels(ResourceBlob.ReadInt32(42048));

      List<Status_Model> StatusToShow = new List<Status_Model>();

      // Walks backwards so RemoveAt never shifts an index not yet visited. With [A, B, C] where A
      // and C match: i=2 moves C, i=1 keeps B, i=0 moves A, giving recordGrid [C, A] and dataGrid
      // [B].
      for (int i = statusItems.Count - 1; i >=0; i--)
      {
        // Null or empty statuses are skipped and stay in statusItems, so they show in dataGrid.
        if (!String.IsNullOrEmpty(statusItems[i].response_status))
        {
          // The status is upper-cased before it is compared with the table string.
          if (statusItems[i].response_status.ToUpper() == StringTable.Get(38720))
          {
            StatusToShow.Add(statusItems[i]);
            statusItems.RemoveAt(i);
          }
        }
      }

      dataGrid.DataSource = ListToDataTable.ToDataTable(statusItems);
      recordGrid.DataSource = ListToDataTable.ToDataTable(StatusToShow);
    }

    private void OnGridClosing(object sender, CancelEventArgs e)
    {
      // With no row selected, a popup is shown and closing may be cancelled depending on a stored
      // flag; alertTimer keeps running in that case.
      if (dataGrid.SelectedRows.Count == 0)
      {
        errorCount++;
        NotificationUtilities.NotifyPopup(StringTable.Get(38735), errorCount, ResourceBlob.ReadInt32(42068), ResourceBlob.ReadInt32(42072), (eDesktopAlertColor)ResourceBlob.ReadInt32(42076), (eAlertPosition)ResourceBlob.ReadInt32(42080)).Show();
        e.Cancel = ResourceBlob.ReadInt32(42084) != 0;
        return;
      }

      // Stopped only when a row is selected; OnMenuDropDownClosing starts it again.
      alertTimer.Stop();
    }

    private void OnMenuDropDownClosing(object sender, ToolStripDropDownClosingEventArgs e)
    {
      alertTimer.Start();
    }

    private void OnSaveRequested(object sender, EventArgs e)
    {
      // Row position and cell index both come from ResourceBlob; the cell value is converted with
      // Convert.ToInt32, which throws on text that is not an integer.
      int transactionNumber = Convert.ToInt32(dataGrid.Rows[dataGrid.SelectedRows[ResourceBlob.ReadInt32(42088)].Index].Cells[ResourceBlob.ReadInt32(42092)].Value);

      currentRecord = dataAccess.GetF4473(transactionNumber);

      // A failed check returns before the final LoadStatusGrids, so the grids are not refreshed on
      // this path.
      if (!RunNicsCheck())
      {
        errorCount += ResourceBlob.ReadInt32(42096);
        NotificationUtilities.NotifyPopup(StringTable.Get(31084) + transactionNumber.ToString() + StringTable.Get(31207), errorCount, ResourceBlob.ReadInt32(42100), ResourceBlob.ReadInt32(42104), (eDesktopAlertColor)ResourceBlob.ReadInt32(42108), (eAlertPosition)ResourceBlob.ReadInt32(42112)).Show();
        return;
      }

      // If CaptureSignatures returns false, only the final reload runs and no status is written.
      if (CaptureSignatures())
      {
        if (dataAccess.UpdateNICSStatus(transactionNumber, ResourceBlob.ReadInt32(42116), StringTable.Get(31210), DateTime.Now))
        {
          errorCount += ResourceBlob.ReadInt32(42120);
          NotificationUtilities.NotifyPopup(StringTable.Get(31225) + transactionNumber.ToString() + StringTable.Get(31207), errorCount, ResourceBlob.ReadInt32(42124), ResourceBlob.ReadInt32(42128), (eDesktopAlertColor)ResourceBlob.ReadInt32(42132), (eAlertPosition)ResourceBlob.ReadInt32(42136)).Show();

          // The first branch needs a proceed date of today and a status of 0; the date assignment
          // that follows writes back the same value.
          if (currentRecord.proceedDate == DateTime.Now.Date && currentRecord.proceedStatus == 0)
          {
            currentRecord.proceedStatus = ResourceBlob.ReadInt32(42140);
            currentRecord.proceedDate = DateTime.Now.Date;
          }
          else if (currentRecord.delayStatus == ResourceBlob.ReadInt32(42144))
          {
            currentRecord.delayStatus = ResourceBlob.ReadInt32(42148);

            // For a delayed record, the user is asked for the delayed proceed date. Cancelling the
            // dialog leaves the record unsaved.
            using (ProceedDate myPD = new ProceedDate(StringTable.Get(14832)))
            {
              // By this point UpdateNICSStatus has already run, so cancelling skips only
              // UpdateF4473; the delayStatus change made above is lost when currentRecord is
              // loaded again.
              if (myPD.ShowDialog() == DialogResult.Cancel)
              {
                LoadStatusGrids();
                return;
              }
              // .Date drops the time part of the picked value.
              currentRecord.delayedProceedDate = myPD.dateTimeInputProceed.Value.Date;
            }
          }

          // Runs after either branch or neither, saving the record even when no field changed.
          dataAccess.UpdateF4473(currentRecord);
        }
        else
        {
          errorCount += ResourceBlob.ReadInt32(42152);
          NotificationUtilities.NotifyPopup(StringTable.Get(31296) + transactionNumber.ToString() + StringTable.Get(31207), errorCount, ResourceBlob.ReadInt32(42156), ResourceBlob.ReadInt32(42160), (eDesktopAlertColor)ResourceBlob.ReadInt32(42164), (eAlertPosition)ResourceBlob.ReadInt32(42168)).Show();
        }
      }

      // Reached after success, after a failed status update and when signatures were not captured,
      // so both grids show the latest statuses.
      LoadStatusGrids();
    }
  }
}
