/*
 * Runs the check for the record selected in the grid: it loads that record into currentForm, stops
 * with a red desktop alert if ValidateNtn fails, and otherwise asks the user to confirm before
 * calling LEEPSubmissions. When UseProceedDate is false the record is submitted as loaded.
 * Otherwise its NICS date or session fields may be changed, possibly through a ProceedDate picker,
 * then saved with UpdateF4473 and printed before submission. Each alert first raises the shared
 * alertCount and passes it to the notice. Every path except the validation failure refreshes the
 * status grids.
 */
namespace TelvoLio.LEEP {
  using System;
  using System.Windows.Forms;
  using DevComponents.DotNetBar;
  using DevComponents.DotNetBar.Controls;
  using TelvoLio.Models;
  using Helpers;
  public partial class NICSForm : OfficeForm {
    private void RunNicsCheck(object sender, EventArgs e) {
      // Convert.ToInt32 gives 0 for a null cell and throws on text that is not a number.
      int gmf = Convert.ToInt32(dataGrid.Rows[dataGrid.SelectedRows[ResourceBlob.ReadInt32(29096)].Index].Cells[ResourceBlob.ReadInt32(29100)].Value);
      // currentForm is a field, so the steps below read and change this loaded copy.
      currentForm = dataAccess.GetF4473(gmf);
      if (!ValidateNtn()) {
        alertCount += ResourceBlob.ReadInt32(29104);
        new DesktopNotice(Backgrounds.Resources.PreviousNICS + gmf.ToString() + Backgrounds.Resources.DatabaseError, alertCount, ResourceBlob.ReadInt32(29108), ResourceBlob.ReadInt32(29112), eDesktopAlertColor.Red, eAlertPosition.BottomRight).Show();
        return;
      }
      if (!UseProceedDate()) {
        if (MessageBox.Show(dataGrid.Rows[dataGrid.SelectedRows[ResourceBlob.ReadInt32(29124)].Index].Cells[ResourceBlob.ReadInt32(29128)].Value.ToString() + Backgrounds.Resources.InternetIsRequired, Backgrounds.Resources.InternetIsRequiredTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes) {
          if (dataAccess.LEEPSubmissions(gmf)) {
            alertCount += ResourceBlob.ReadInt32(29148);
            new DesktopNotice(Backgrounds.Resources.NICSResultTitlesuccess + gmf.ToString() + Backgrounds.Resources.BypassNICS, alertCount, ResourceBlob.ReadInt32(29152), ResourceBlob.ReadInt32(29156), eDesktopAlertColor.Green, eAlertPosition.BottomRight).Show();
          } else {
            alertCount += ResourceBlob.ReadInt32(29168);
            new DesktopNotice(Backgrounds.Resources.NICSResultTitlefailed + gmf.ToString() + Backgrounds.Resources.NICSFailed, alertCount, ResourceBlob.ReadInt32(29172), ResourceBlob.ReadInt32(29176), eDesktopAlertColor.Red, eAlertPosition.BottomRight).Show();
          }
        }
      } else if (MessageBox.Show(dataGrid.Rows[dataGrid.SelectedRows[ResourceBlob.ReadInt32(29188)].Index].Cells[DataAccess.ID].Value.ToString() + Backgrounds.Resources.InternetIsRequired, Backgrounds.Resources.InternetIsRequiredTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes) {
        DateTime nicsDate = currentForm.NICSDate;
        DateTime au = DateTime.Now;
        // NICSDate is compared with today's midnight, so a NICSDate at 10:00 today also counts as
        // later than today; with no session log id, only PleaseProceed is set and no date is asked
        // for.
        if (nicsDate > au.Date && currentForm.NICSSessionLogID == 0) {
          currentForm.PleaseProceed = ResourceBlob.ReadInt32(29208);
        } else {
          DateTime pleaseRemove = default(DateTime);
          ProceedDate pd = new ProceedDate(Backgrounds.SetupForm.NICSLocation);
          try {
            DialogResult pdr = pd.ShowDialog();
            // Cancelling refreshes the grids and leaves without saving, printing or submitting.
            if (pdr == DialogResult.Cancel) {
              RefreshStatusGrids();
              return;
            }
            // The picker value is read only when the dialog is not cancelled.
            pleaseRemove = pd.dateTimeInputProceed.Value;
          }
          finally {
            if (pd != null) {
              pd.Dispose();
            }
          }
          // Here the check uses NICSSessionNum rather than NICSSessionLogID, against the picked
          // day's midnight.
          if (currentForm.NICSDate > pleaseRemove.Date && currentForm.NICSSessionNum == 0) {
            currentForm.PleaseProceed = ResourceBlob.ReadInt32(29212);
          } else {
            // The picked value, including its time part, becomes the new NICSDate.
            currentForm.NICSDate = pleaseRemove;
            currentForm.NICSSessionLogID = ResourceBlob.ReadInt32(29216);
            currentForm.NICSSessionNum = ResourceBlob.ReadInt32(29220);
          }
        }
        // Both branches above reach this save and print before the record is submitted.
        bool saveNow = dataAccess.UpdateF4473(currentForm);
        PrintTransferForm();
        if (dataAccess.LEEPSubmissions(gmf)) {
          alertCount += ResourceBlob.ReadInt32(29224);
          new DesktopNotice(Backgrounds.Resources.NICSResultTitlesuccess + gmf.ToString() + Backgrounds.Resources.BypassNICS, alertCount, ResourceBlob.ReadInt32(29228), ResourceBlob.ReadInt32(29232), eDesktopAlertColor.Green, eAlertPosition.BottomRight).Show();
        } else {
          alertCount += ResourceBlob.ReadInt32(29244);
          new DesktopNotice(Backgrounds.Resources.NICSResultTitlefailed + gmf.ToString() + Backgrounds.Resources.NICSFailed, alertCount, ResourceBlob.ReadInt32(29248), ResourceBlob.ReadInt32(29252), eDesktopAlertColor.Red, eAlertPosition.BottomRight).Show();
        }
      }
      RefreshStatusGrids();
    }
  }
}
