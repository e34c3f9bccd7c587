using DataAccess;
namespace TelvoLio.ManFirearmEdit
{
    using System;
    using System.Windows.Forms;
    using DevComponents.DotNetBar;
    using DevComponents.DotNetBar.Controls;

    public partial class ManEditFirearm : OfficeForm
    {
        private void SaveFirearmClick(object sender, EventArgs e)
        {
            string message = ResourceStrings.Get(82586);
            if ((int)SingletonHolder57.Show(TextFormatter.Concat(ResourceStrings.Get(83681), SingletonHolder126.Invoke(SearchBox)), ResourceStrings.Get(83762), (MessageBoxButtons)ConfigValues.Get(23984), (MessageBoxIcon)ConfigValues.Get(23988), (MessageBoxDefaultButton)ConfigValues.Get(23992)) == ConfigValues.Get(23996))
            {
                return;
            }
            NoteTable = Repository.FillPagedTable(ResourceStrings.Get(82761), ConfigValues.Get(24000), ConfigValues.Get(24004), "", "", ConfigValues.Get(24008) != 0);
            SingletonHolder58.Invoke(NoteTable, ResourceStrings.Get(82846));
            HistoryTable = Repository.FillPagedTable(ResourceStrings.Get(82976), recordId, ConfigValues.Get(24012), "", "", ConfigValues.Get(24016) != 0);
            SingletonHolder58.Invoke(HistoryTable, ResourceStrings.Get(82883));
            bool saved = TrySaveFirearm(ConfigValues.Get(24020));
            if (saved)
            {
                message = TextFormatter.Concat(message, ResourceStrings.Get(83791));
            }
            else
            {
                message = ResourceStrings.Get(82947);
            }
            // A record that was not saved writes no history or notes.
            if (saved && !HasChanges())
            {
                SingletonHolder0072.Invoke(SingletonHolder0282.Invoke(Singleton023.Invoke(HistoryTable), ConfigValues.Get(24024)), ResourceStrings.Get(7472), (object)recordId);
                SingletonHolder0072.Invoke(SingletonHolder0282.Invoke(Singleton023.Invoke(HistoryTable), ConfigValues.Get(24028)), ResourceStrings.Get(46983), RowFieldReader.Invoke(SingletonHolder0282.Invoke(Singleton023.Invoke(sourceTable), ConfigValues.Get(24032)), ResourceStrings.Get(46983)));
                SingletonHolder0072.Invoke(SingletonHolder0282.Invoke(Singleton023.Invoke(HistoryTable), ConfigValues.Get(24036)), ResourceStrings.Get(45824), (object)ConfigValues.Get(24040));
                SingletonHolder1083.Invoke(HistoryTable);
                Repository.WriteRowTextChunks(SingletonHolder0282.Invoke(Singleton023.Invoke(HistoryTable), ConfigValues.Get(24044)), ResourceStrings.Get(7472));
            }
            else if (saved)
            {
                Repository.BulkCopyTable(HistoryTable);
                Repository.BulkCopyTable(NoteTable);
            }
            alertSequence += ConfigValues.Get(24048);
            DesktopAlertService.Invoke(SingletonHolder1392.Invoke(message, alertSequence, ConfigValues.Get(24052), ConfigValues.Get(24056), (eDesktopAlertColor)ConfigValues.Get(24060), (eAlertPosition)ConfigValues.Get(24064)));
            ClearAllFields();
            ClearTextBoxes();
            SelectedName = string.Empty;
            RefreshRecordGrid();
            AddDefaultFirearmRows();
            LoadTables();
            SingletonHolder082.Invoke(PrintButton, ConfigValues.Get(24068) != 0);
        }
    }
}
