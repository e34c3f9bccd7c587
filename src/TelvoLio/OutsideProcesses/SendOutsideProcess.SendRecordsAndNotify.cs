/*
 * Turns the rows of the result grid into new records in StoreTable and CustomerTable, but only
 * after TrySendNotification returns true. For each grid row, AddStoreRow and AddCustomerRow fill a
 * fresh row from grid cells, the selected manager's row, the date input, the comment box and
 * configured values, then append it. Store records are saved, and customer records are saved only
 * if that store save reports true. A desktop alert then shows a count. Export, grid rebinding and
 * control refresh run at the end whether or not the send succeeded. Column and field names come
 * from ResourceStrings keys through the small static helpers.
 */
namespace TelvoLio.OutsideProcesses
{
    using global::DataAccess;
    using DevComponents.DotNetBar;
    using DevComponents.DotNetBar.Controls;
    using System;
    using System.Collections;
    using System.Data;
    using System.Windows.Forms;

    public partial class SendOutsideProcess : OfficeForm
    {
        private void SendRecordsAndNotify()
        {
            // A false result skips building and saving rows entirely, and control goes straight to
            // the export and rebinding below.
            if (this.TrySendNotification())
            {
                SingletonHolder58.Invoke(this.StoreTable, ResourceStrings.Get(52515));
                SingletonHolder58.Invoke(this.CustomerTable, ResourceStrings.Get(52494));
                // The manager row is resolved once from the manager combo's data table and its
                // current value. Every row added below shares it, so all of them carry the same
                // manager fields.
                DataRow managerRow = SingletonHolder0282.Invoke(Singleton023.Invoke((DataTable)SingletonHolder11.Invoke(this.ManagerCombo)), SingletonHolder36.Invoke(this.ManagerCombo));
                // Both branches add one store row and one customer row per grid row. They pass
                // different configuration base keys, so the constants written into the rows depend
                // on which branch runs.
                if (SharedHolder16.Invoke(SingletonHolder125.Invoke(this.resultGrid)) == 0)
                {
                    int index = ConfigValues.Get(12816);
                    // The row count is re-read on each pass rather than cached before the loop.
                    while (index < SingletonHolder090.Invoke(this.resultGrid))
                    {
                        DataGridViewRow gridRow = CellFormatter.Invoke(InstanceHolder062.Invoke(this.resultGrid), index);
                        this.AddStoreRow(gridRow, managerRow, 12820);
                        this.AddCustomerRow(gridRow, managerRow, 12848);
                        index += ConfigValues.Get(12860);
                    }
                }
                else
                {
                    // This is a hand-written enumeration with a finally block that disposes the
                    // enumerator when it implements IDisposable, as foreach would.
                    IEnumerator enumerator = SingletonHolder038.Invoke(SingletonHolder125.Invoke(this.resultGrid));
                    try
                    {
                        while (EnumeratorMover.Invoke(enumerator))
                        {
                            DataGridViewRow gridRow = (DataGridViewRow)EnumeratorCurrent.Invoke(enumerator);
                            this.AddStoreRow(gridRow, managerRow, 12864);
                            this.AddCustomerRow(gridRow, managerRow, 12892);
                        }
                    }
                    finally
                    {
                        IDisposable disposable = enumerator as IDisposable;
                        if (disposable != null)
                        {
                            SingletonHolder119.Invoke(disposable);
                        }
                    }
                }
                // SaveCustomerRecords runs only when the store save returns true, and its own
                // result is ignored.
                if (this.CurrentUser.SaveStoreRecords(this.StoreTable))
                {
                    this.CurrentUser.SaveCustomerRecords(this.CustomerTable);
                    // LastUpdateTicks is advanced before it is handed to the alert below.
                    this.LastUpdateTicks += ConfigValues.Get(12904);
                    // The count is read from StoreTable's rows after saving. It is passed by
                    // reference into the message builder together with the manager's 51779 field.
                    int count = SingletonHolder010.Invoke(Singleton023.Invoke(this.StoreTable));
                    string message = SingletonHolder1392.Call(SingletonHolder001.Call(ByRefBox.Call(ref count), ResourceStrings.Get(55187), InstanceHolder087.Invoke(RowFieldReader.Invoke(managerRow, ResourceStrings.Get(51779))), ResourceStrings.Get(55252)));
                    DesktopAlertService.Invoke(message, this.LastUpdateTicks, ConfigValues.Get(12908), ConfigValues.Get(12912), (eDesktopAlertColor)ConfigValues.Get(12916), (eAlertPosition)ConfigValues.Get(12920));
                }
            }
            // This runs even when the notification or the save failed.
            this.OutputSettings.ExportTable(this.StoreTable, this.BuildProcessTable(), this.Counter);
            GridSourceBinder.Invoke(Singleton023.Invoke(this.StoreTable));
            GridSourceBinder.Invoke(Singleton023.Invoke(this.CustomerTable));
            this.BindControls();
            this.RefreshSendState();
        }

        /// <summary>
        /// The other configured values are read at valueKey plus 4 through plus 24. For example,
        /// base 12820 reads 12820, 12824 and so on up to 12844. The matching customer call then
        /// starts at 12848, so each caller's keys form one contiguous run.
        /// </summary>
        private void AddStoreRow(DataGridViewRow gridRow, DataRow managerRow, int valueKey)
        {
            DataRow row = SingletonHolder0132.Invoke(this.StoreTable);
            // Column 7472 gets a configured value here, while the grid's own 7472 cell is written
            // to column 5717 further down.
            SetField(row, 7472, ConfigValues.Get(valueKey));
            SetField(row, 9639, CellValue(gridRow, 9639));
            SetField(row, 9681, CellValue(gridRow, 9681));
            SetField(row, 9692, CellValue(gridRow, 9692));
            SetField(row, 9717, CellValue(gridRow, 9717));
            SetField(row, 9740, CellValue(gridRow, 9740));
            SetField(row, 13678, CellValue(gridRow, 13678));
            SetField(row, 43090, CellValue(gridRow, 43090));
            SetField(row, 45713, CellValue(gridRow, 45713));
            SetField(row, 45734, CellValue(gridRow, 45734));
            SetField(row, 45763, CellValue(gridRow, 45763));
            SetField(row, 9765, CellValue(gridRow, 9765));
            SetField(row, 9788, CellValue(gridRow, 9788));
            SetField(row, 10014, ConfigValues.Get(valueKey + 4));
            SetField(row, 10029, ConfigValues.Get(valueKey + 8));
            SetField(row, 10052, ConfigValues.Get(valueKey + 12));
            SetField(row, 9664, CellValue(gridRow, 9664));
            SetField(row, 45682, CellValue(gridRow, 45682));
            SetField(row, 10069, CellValue(gridRow, 10069));
            SetField(row, 45784, CellValue(gridRow, 45784));
            SetField(row, 20740, this.SendDateValue());
            SetField(row, 21175, ManagerValue(managerRow, 51779));
            SetField(row, 20786, ManagerValue(managerRow, 52289));
            SetField(row, 20830, ManagerValue(managerRow, 52320));
            // Field 52349 goes through a different conversion than the ManagerValue helper uses.
            SetField(row, 20872, SingletonHolder0043.Call(RowFieldReader.Invoke(managerRow, ResourceStrings.Get(52349))));
            // The grid cells 9788, 9717, 9765 and 9740 are each written a second time, under
            // different column names.
            SetField(row, 20920, CellValue(gridRow, 9788));
            SetField(row, 20979, CellValue(gridRow, 9717));
            SetField(row, 21021, CellValue(gridRow, 9765));
            SetField(row, 21081, Singleton045.Invoke(SingletonHolder126.Invoke(this.CommentTextBox)));
            SetField(row, 21123, SingletonHolder0252.Call());
            SetField(row, 45824, ConfigValues.Get(valueKey + 16));
            SetField(row, 45833, ConfigValues.Get(valueKey + 20));
            SetField(row, 45848, ConfigValues.Get(valueKey + 24));
            SetField(row, 2154, CellValue(gridRow, 9740));
            SetField(row, 5717, CellValue(gridRow, 7472));
            // The row joins the table only after every field has been set.
            SharedHolder12.Invoke(Singleton023.Invoke(this.StoreTable), row);
        }

        /// <summary>
        /// Only three configured values are read here: valueKey, valueKey plus 4 and valueKey plus
        /// 8.
        /// </summary>
        private void AddCustomerRow(DataGridViewRow gridRow, DataRow managerRow, int valueKey)
        {
            DataRow row = SingletonHolder0132.Invoke(this.CustomerTable);
            // Unlike the store row, the grid's 7472 cell goes straight into column 7472.
            SetField(row, 7472, CellValue(gridRow, 7472));
            SetField(row, 10014, ConfigValues.Get(valueKey));
            SetField(row, 10029, ConfigValues.Get(valueKey + 4));
            SetField(row, 10052, ConfigValues.Get(valueKey + 8));
            SetField(row, 20740, this.SendDateValue());
            SetField(row, 20786, ManagerValue(managerRow, 52289));
            SetField(row, 20830, ManagerValue(managerRow, 52320));
            SetField(row, 20872, SingletonHolder0043.Call(RowFieldReader.Invoke(managerRow, ResourceStrings.Get(52349))));
            SetField(row, 20920, CellValue(gridRow, 9788));
            SetField(row, 20979, CellValue(gridRow, 9717));
            SetField(row, 21021, CellValue(gridRow, 9765));
            SetField(row, 21175, ManagerValue(managerRow, 51779));
            SetField(row, 21081, Singleton045.Invoke(SingletonHolder126.Invoke(this.CommentTextBox)));
            SetField(row, 21123, SingletonHolder0252.Call());
            SetField(row, 2154, CellValue(gridRow, 9740));
            SharedHolder12.Invoke(Singleton023.Invoke(this.CustomerTable), row);
        }

        private object SendDateValue()
        {
            // The date control is read again for each row rather than once per send.
            DateTime sendDate = SingletonHolder0883.Invoke(this.dateInput);
            return SingletonHolder032.Call(ref sendDate);
        }

        private static object CellValue(DataGridViewRow gridRow, int columnKey)
        {
            // The cell is found by the column name that the resource key resolves to, so columnKey
            // is a resource key, not a column index.
            return SingletonHolder1412.Invoke(SingletonHolder0603.Invoke(GridCellAccessor.Invoke(gridRow), ResourceStrings.Get(columnKey)));
        }

        private static object ManagerValue(DataRow managerRow, int fieldKey)
        {
            return InstanceHolder087.Invoke(RowFieldReader.Invoke(managerRow, ResourceStrings.Get(fieldKey)));
        }

        /// <summary>
        /// Column keys share the ResourceStrings key space with CellValue, which is why the same
        /// number can name both a grid column and a table column.
        /// </summary>
        private static void SetField(DataRow row, int columnKey, object value)
        {
            SingletonHolder0072.Invoke(row, ResourceStrings.Get(columnKey), value);
        }
    }
}
