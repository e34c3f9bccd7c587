/*
 * Acts on the record selected in the grid when either of two buttons is clicked. Each handler
 * reads a record id from the current cell and passes it with dataAccess to helper calls. On the
 * paths that finish, it adds a ResourceBlob amount to errorCount, shows a desktop alert with the
 * id and that count, and refreshes the grids. OnSaveClicked2 may first reload currentRecord and
 * ask the user through a message box before doing this.
 */
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using TelvoLio.Models;
using PdfExport;
using System;
using System.Windows.Forms;

namespace TelvoLio.LEEP
{
  public partial class NICSFormIL : OfficeForm
  {
    private void OnSaveClicked2(object sender, EventArgs e)
    {
      // GetCurrentCellValue takes values that have already been read, so both keys are resolved
      // here, while AskAboutCurrentCell takes raw keys.
      int recordId = SelfHolder014.Call(this.GetCurrentCellValue(ResourceBlob.ReadInt32(25128), ResourceBlob.ReadInt32(25132)));
      if (InstanceHolder1153.Call())
      {
        this.currentRecord = SingletonHolder106.Invoke(this.dataAccess, recordId);
        if (!InstanceHolder0872.Call(Sentinel105.Invoke(this.currentRecord)))
        {
          MessageSender.Call(InstanceHolder0582.Call(StringTable.Get(32540), recordId));
          // Only the answer that matches this configured value goes on. Any other answer leaves
          // the method with no save, alert or refresh.
          if (this.AskAboutCurrentCell(25136, 25140, 25144, 25148, 25152) == ResourceBlob.ReadInt32(25156))
          {
            // The record is changed before the save on the next line, so the saved record includes
            // this change.
            SingletonHolder4.Invoke(this.currentRecord, StringTable.Get(14790));
            bool saved = InstanceHolder066.Invoke(this.dataAccess, this.currentRecord);
            if (saved)
            {
              // Printing happens only after a successful save, and before the follow-up check and
              // alert.
              this.PrintForm4473();
            }
            // The count changes only after this check, whichever way it goes, so the alert shows
            // the new total. A failed save shows the failure alert.
            if (saved && InstanceHolder0772.Invoke(this.dataAccess, recordId))
            {
              this.errorCount += ResourceBlob.ReadInt32(25160);
              this.ShowAlert(StringTable.Get(31768), recordId, StringTable.Get(33336), 25164, 25168, 25172, 25176);
            }
            else
            {
              this.errorCount += ResourceBlob.ReadInt32(25180);
              this.ShowAlert(StringTable.Get(33459), recordId, StringTable.Get(32033), 25184, 25188, 25192, 25196);
            }
            this.RefreshGrids();
            return;
          }
        }
        else if (this.AskAboutCurrentCell(25200, 25204, 25208, 25212, 25216) == ResourceBlob.ReadInt32(25220))
        {
          if (InstanceHolder0772.Invoke(this.dataAccess, recordId))
          {
            this.errorCount += ResourceBlob.ReadInt32(25224);
            this.ShowAlert(StringTable.Get(31768), recordId, StringTable.Get(33336), 25228, 25232, 25236, 25240);
          }
          else
          {
            this.errorCount += ResourceBlob.ReadInt32(25244);
            this.ShowAlert(StringTable.Get(33459), recordId, StringTable.Get(32033), 25248, 25252, 25256, 25260);
          }
          this.RefreshGrids();
          return;
        }
      }
      else if (this.AskAboutCurrentCell(25264, 25268, 25272, 25276, 25280) == ResourceBlob.ReadInt32(25284))
      {
        if (InstanceHolder0772.Invoke(this.dataAccess, recordId))
        {
          this.errorCount += ResourceBlob.ReadInt32(25288);
          this.ShowAlert(StringTable.Get(31768), recordId, StringTable.Get(33336), 25292, 25296, 25300, 25304);
        }
        else
        {
          this.errorCount += ResourceBlob.ReadInt32(25308);
          this.ShowAlert(StringTable.Get(33459), recordId, StringTable.Get(32033), 25312, 25316, 25320, 25324);
        }
        this.RefreshGrids();
      }
    }

    private void OnCheckClicked(object sender, EventArgs e)
    {
      int recordId = SelfHolder014.Call(this.GetCurrentCellValue(ResourceBlob.ReadInt32(25328), ResourceBlob.ReadInt32(25332)));
      // Only the boolean result decides which alert is shown.
      if (InstanceHolder069.Invoke(this.dataAccess, recordId, ResourceBlob.ReadInt32(25336), "", Sentinel088.Call()))
      {
        this.errorCount += ResourceBlob.ReadInt32(25340);
        this.ShowAlert(StringTable.Get(39735), recordId, StringTable.Get(39754), 25344, 25348, 25352, 25356);
      }
      else
      {
        this.errorCount += ResourceBlob.ReadInt32(25360);
        this.ShowAlert(StringTable.Get(30970), recordId, StringTable.Get(39819), 25364, 25368, 25372, 25376);
      }
      this.RefreshGrids();
    }

    /// <summary>
    /// Finds the current row's cell in the column that columnKey looks up, then returns the entry
    /// at valueKey.
    /// </summary>
    private object GetCurrentCellValue(int columnKey, int valueKey)
    {
      var currentRow = InstanceHolder0073.Invoke(this.dataGridView);
      var column = SharedHolder110.Invoke(InstanceHolder017.Invoke(SelfHolder062.Invoke(this.dataGridView), columnKey));
      var cells = SingletonHolder143.Invoke(Sentinel104.Invoke(currentRow, column));
      return SelfHolder009.Invoke(InstanceHolder0082.Invoke(cells, valueKey));
    }

    /// <summary>
    /// Each numeric argument is a ResourceBlob key read here. The button, icon and default-button
    /// values are cast to the Windows Forms message box enums, and the answer comes back as an int
    /// for callers to compare.
    /// </summary>
    private int AskAboutCurrentCell(int columnKey, int valueKey, int buttonsKey, int iconKey, int defaultButtonKey)
    {
      var text = InstanceHolder1102.Call(InstanceHolder0683.Invoke(this.GetCurrentCellValue(ResourceBlob.ReadInt32(columnKey), ResourceBlob.ReadInt32(valueKey))), StringTable.Get(32776));
      return (int) Sentinel131.Call(text, StringTable.Get(31755), (MessageBoxButtons) ResourceBlob.ReadInt32(buttonsKey), (MessageBoxIcon) ResourceBlob.ReadInt32(iconKey), (MessageBoxDefaultButton) ResourceBlob.ReadInt32(defaultButtonKey));
    }

    private void ShowAlert(string prefix, int recordId, string suffix, int firstValueKey, int secondValueKey, int colorKey, int positionKey)
    {
      var message = InstanceHolder010.Call(prefix, SelfHolder013.Call(ref recordId), suffix);
      // errorCount is read when this line runs, so callers must update it before calling.
      SelfHolder051.Invoke(InstanceHolder128.Call(message, this.errorCount, ResourceBlob.ReadInt32(firstValueKey), ResourceBlob.ReadInt32(secondValueKey), (eDesktopAlertColor) ResourceBlob.ReadInt32(colorKey), (eAlertPosition) ResourceBlob.ReadInt32(positionKey)));
    }
  }
}
