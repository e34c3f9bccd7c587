/*
 * Looks up a value taken from a row of processGrid and writes the results back into that row.
 * LoadRecord reads the value from a grid cell, or reuses currentValue when skipReload is set. It
 * runs a SilentEZCheck with that value, copies the vendor fields and expiry date into named cells,
 * and may save the record through dataStore and reload via LoadProcesses. Each outcome ends in a
 * desktop alert, and the elapsedTicks field accumulates across alerts. A value rejected by the
 * checks can be re-entered in an FFLNumberDialog, which calls LoadRecord again. OnFormLoad drives
 * the first lookup, and two input handlers recompute whether actionButton is enabled.
 */
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DataAccess;
using TelvoLio.ATF;
using System;
using System.Windows.Forms;

#nullable disable
namespace TelvoLio.ManProcesses
{
  public partial class ManProcessEdit : OfficeForm
  {
    /// <summary>
    /// When skipReload is true, the value already in currentValue is used instead of re-reading the
    /// grid cell.
    /// </summary>
    private void LoadRecord(int rowIndex, bool skipReload = false) {
      isProcessing = ConfigValues.Value(20048) != 0;
      if (!skipReload)
        currentValue = InstanceHolder087.Invoke(SingletonHolder1412.Invoke(SingletonHolder0603.Invoke(GridCellAccessor.Invoke(CellFormatter.Invoke(InstanceHolder062.Invoke(processGrid), rowIndex)), ResourceStrings.Get(52320))));
      // A valid value always returns from inside this block, so the dialog fallback below runs
      // only when StringChecker.Call accepts the value or IsValidProcessName rejects it.
      if (!StringChecker.Call(currentValue))
      {
        if (IsValidProcessName(currentValue))
        {
          try
          {
            // The inner try/finally runs SingletonHolder119 on the check object before any
            // exception reaches the outer catch.
            SilentEZCheck silentEzCheck = Singleton107.Call(fullAccess);
            try
            {
              silentEzCheck.FFLNumber = currentValue;
              silentEzCheck.PrintReport = ConfigValues.Value(20052) != 0;
              SingletonHolder0412.Invoke(silentEzCheck);
              var cells = GridCellAccessor.Invoke(CellFormatter.Invoke(InstanceHolder062.Invoke(processGrid), rowIndex));
              // The status cell gets Singleton061's result only when ExpDate equals
              // InstanceHolder094.Call(); otherwise it gets FailureStatus.
              SingletonHolder52.Invoke(SingletonHolder039.Invoke(SingletonHolder0603.Invoke(cells, ResourceStrings.Get(52320))), EqualityChecker.Call(silentEzCheck.ExpDate, InstanceHolder094.Call()) ? Singleton061.Call() : FailureStatus.Call());
              Singleton109.Invoke(SingletonHolder0603.Invoke(cells, ResourceStrings.Get(52289)), silentEzCheck.VendorName);
              Singleton109.Invoke(SingletonHolder0603.Invoke(cells, ResourceStrings.Get(1238)), silentEzCheck.VendorStreet1);
              Singleton109.Invoke(SingletonHolder0603.Invoke(cells, ResourceStrings.Get(1253)), silentEzCheck.VendorCity);
              Singleton109.Invoke(SingletonHolder0603.Invoke(cells, ResourceStrings.Get(1262)), silentEzCheck.VendorState);
              Singleton109.Invoke(SingletonHolder0603.Invoke(cells, ResourceStrings.Get(63216)), silentEzCheck.VendorZip);
              Singleton109.Invoke(SingletonHolder0603.Invoke(cells, ResourceStrings.Get(52349)), silentEzCheck.ExpDate);
              // isExpired is a field, so it stays set after the finally and picks which alert is
              // shown below.
              isExpired = silentEzCheck.Expired;
              // A record is saved only when the check is not expired and the same date equality
              // used for the status cell holds.
              if (!isExpired && EqualityChecker.Call(silentEzCheck.ExpDate, InstanceHolder094.Call()))
              {
                if (includeHidden)
                {
                  // In this branch a value from ConfigValues is also written into a separate grid
                  // cell after saving.
                  dataStore.SaveRecord(InstanceHolder087.Invoke(SingletonHolder1412.Invoke(SingletonHolder0603.Invoke(cells, ResourceStrings.Get(51779)))), silentEzCheck.VendorName, currentValue, silentEzCheck.ExpDate, InstanceHolder094.Call(), ConfigValues.Value(20056), silentEzCheck.VendorStreet1, silentEzCheck.VendorCity, silentEzCheck.VendorState, silentEzCheck.VendorZip);
                  Singleton109.Invoke(SingletonHolder0603.Invoke(cells, ResourceStrings.Get(17343)), ConfigValues.Value(20060));
                  LoadProcesses();
                }
                else
                {
                  // This branch passes a different config value plus an extra argument taken from
                  // another cell of the row.
                  dataStore.SaveRecord(InstanceHolder087.Invoke(SingletonHolder1412.Invoke(SingletonHolder0603.Invoke(cells, ResourceStrings.Get(51779)))), silentEzCheck.VendorName, currentValue, silentEzCheck.ExpDate, InstanceHolder094.Call(), ConfigValues.Value(20064), SingletonHolder079.Call(SingletonHolder1412.Invoke(SingletonHolder0603.Invoke(cells, ResourceStrings.Get(7472)))), silentEzCheck.VendorStreet1, silentEzCheck.VendorCity, silentEzCheck.VendorState, silentEzCheck.VendorZip);
                  LoadProcesses();
                }
              }
            }
            finally
            {
              if (silentEzCheck != null)
                SingletonHolder119.Invoke(silentEzCheck);
            }
            // If an exception is thrown before isExpired is assigned, the catch handles it and
            // this alert is skipped.
            if (isExpired)
            {
              string caption = ResourceStrings.Get(63223);
              // elapsedTicks is never reset here, so each alert adds to the running total and
              // later alerts get larger values.
              elapsedTicks += ConfigValues.Value(20068);
              DesktopAlertService.Invoke(SingletonHolder1392.Call(caption, elapsedTicks, ConfigValues.Value(20072), ConfigValues.Value(20076), (eDesktopAlertColor) ConfigValues.Value(20080), (eAlertPosition) ConfigValues.Value(20084)));
              return;
            }
            // This alert appears whenever the check is not expired, including the case where the
            // date comparison failed and nothing was saved.
            string message = ResourceStrings.Get(63367);
            elapsedTicks += ConfigValues.Value(20088);
            DesktopAlertService.Invoke(SingletonHolder1392.Call(message, elapsedTicks, ConfigValues.Value(20092), ConfigValues.Value(20096), (eDesktopAlertColor) ConfigValues.Value(20100), (eAlertPosition) ConfigValues.Value(20104)));
            return;
          }
          catch
          {
            // Any exception from the lookup marks the row's status cell with FailureStatus before
            // the error alert.
            SingletonHolder52.Invoke(SingletonHolder039.Invoke(SingletonHolder0603.Invoke(GridCellAccessor.Invoke(CellFormatter.Invoke(InstanceHolder062.Invoke(processGrid), rowIndex)), ResourceStrings.Get(52320))), FailureStatus.Call());
            string caption = ResourceStrings.Get(63450);
            elapsedTicks += ConfigValues.Value(20108);
            DesktopAlertService.Invoke(SingletonHolder1392.Call(caption, elapsedTicks, ConfigValues.Value(20112), ConfigValues.Value(20116), (eDesktopAlertColor) ConfigValues.Value(20120), (eAlertPosition) ConfigValues.Value(20124)));
            return;
          }
          finally
          {
            // Runs on every return path of the try and on the catch, so isProcessing is always
            // reassigned from config when the lookup ends.
            isProcessing = ConfigValues.Value(20128) != 0;
          }
        }
      }
      if (!isPatternMatch && !isKnownName)
      {
        string caption = ResourceStrings.Get(63590);
        elapsedTicks += ConfigValues.Value(20132);
        DesktopAlertService.Invoke(SingletonHolder1392.Call(caption, elapsedTicks, ConfigValues.Value(20136), ConfigValues.Value(20140), (eDesktopAlertColor) ConfigValues.Value(20144), (eAlertPosition) ConfigValues.Value(20148)));
        string existingFfl = currentValue;
        FFLNumberDialog fflNumberDialog = InstanceHolder107.Call();
        try
        {
          fflNumberDialog.existingFFL = existingFfl;
          fflNumberDialog.tradename = InstanceHolder087.Invoke(SingletonHolder1412.Invoke(SingletonHolder0603.Invoke(GridCellAccessor.Invoke(CellFormatter.Invoke(InstanceHolder062.Invoke(processGrid), rowIndex)), ResourceStrings.Get(52289))));
          SingletonHolder0412.Invoke(fflNumberDialog);
          // A cancelled dialog leaves currentValue unchanged; otherwise the text typed into the
          // dialog replaces it.
          currentValue = fflNumberDialog.cancelFFL ? currentValue : Singleton045.Invoke(SingletonHolder126.Invoke(fflNumberDialog.textBoxXFFLNumber));
          // The recursive call passes a skipReload flag read from config, so whether the dialog's
          // value is reused or the cell is re-read depends on that setting.
          if (!fflNumberDialog.cancelFFL)
            LoadRecord(rowIndex, ConfigValues.Value(20152) != 0);
        }
        finally
        {
          if (fflNumberDialog != null)
            SingletonHolder119.Invoke(fflNumberDialog);
        }
        return;
      }
    }

    /// <summary>
    /// The progressIndicator is switched on before the lookup and off after it, then both inputs
    /// are cleared and actionButton is reset.
    /// </summary>
    private void OnFormLoad(object sender, EventArgs e) {
      InstanceHolder090.Invoke(progressIndicator, ConfigValues.Value(20156) != 0);
      SingletonHolder0712.Invoke(progressIndicator, ConfigValues.Value(20160) != 0);
      // The row index is taken before CopyInputsToRow runs, and that same index is passed to
      // LoadRecord.
      int rowIndex = SingletonHolder1242.Invoke(InstanceHolder062.Invoke(processGrid));
      CopyInputsToRow();
      includeHidden = ConfigValues.Value(20164) != 0;
      LoadRecord(rowIndex, ConfigValues.Value(20168) != 0);
      SingletonHolder0712.Invoke(progressIndicator, ConfigValues.Value(20172) != 0);
      InstanceHolder090.Invoke(progressIndicator, ConfigValues.Value(20176) != 0);
      InstanceHolder038.Invoke(firstInputBox, string.Empty);
      InstanceHolder038.Invoke(filterTextBox, string.Empty);
      SingletonHolder082.Invoke(actionButton, ConfigValues.Value(20180) != 0);
    }

    /// <summary>
    /// The button is enabled only when StringChecker.Call rejects the filter text and the value
    /// derived from firstInputBox equals a config value.
    /// </summary>
    private void UpdateButtonState(object sender, EventArgs e) {
      ButtonX button = actionButton;
      int num;
      if (!StringChecker.Call(SingletonHolder126.Invoke(filterTextBox)) && SingletonHolder036.Invoke(SingletonHolder126.Invoke(firstInputBox)) == ConfigValues.Value(20184))
        num = ConfigValues.Value(20192);
      else
        num = ConfigValues.Value(20188);
      SingletonHolder082.Invoke(button, num != 0);
    }

    /// <summary>
    /// Uses the same rule as UpdateButtonState but reads its constants from different config keys,
    /// so both handlers must be changed together.
    /// </summary>
    private void UpdateButtonOnKeyDown(object sender, KeyEventArgs e) {
      ButtonX button = actionButton;
      int num;
      if (!StringChecker.Call(SingletonHolder126.Invoke(filterTextBox)) && SingletonHolder036.Invoke(SingletonHolder126.Invoke(firstInputBox)) == ConfigValues.Value(20196))
        num = ConfigValues.Value(20204);
      else
        num = ConfigValues.Value(20200);
      SingletonHolder082.Invoke(button, num != 0);
    }
  }
}
