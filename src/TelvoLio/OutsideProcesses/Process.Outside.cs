/*
 * A partial form that loads data tables, fills a results grid and sets up the send button.
 * BindControls sets up the controls, computes Counter and hands RefreshTimer to TimerStarter as
 * its last step. OnRefreshTimerTick calls RefreshGrid, which replaces ItemTable only when the
 * fetched row count changes. ReloadGrid always refetches, using the caller's three search values.
 * ItemTable, ResultTable, Counter and LastUpdateTicks are fields that several methods share across
 * calls.
 */
using System;
using System.Data;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DataAccess;

namespace TelvoLio.OutsideProcesses
{
    public partial class SendOutsideProcess : OfficeForm
    {
        #region Methods

        private void BindControls()
        {
            SingletonHolder140.Invoke(AddButton);

            SingletonHolder0763.Invoke(ManagerCombo);
            ComboIndexSetter.Invoke(ManagerCombo, ConfigValues.Get(12924));

            SharedHolder26.Invoke(dateInput, InstanceHolder094.Call());
            InstanceHolder038.Invoke(CommentTextBox, string.Empty);
            CheckedSetter.Invoke(RadioSendOutside, ConfigValues.Get(12928) != 0);

            Counter = SharedHolder10.Invoke(InstanceHolder079.Call(), ConfigValues.Get(12932), ConfigValues.Get(12936));
            SingletonHolder094.Invoke(RadioSendOutside);

            TimerStarter.Invoke(RefreshTimer);
        }

        /// <summary>
        /// Each of the three exit paths returns a configured flag. Only one path has side effects:
        /// it runs when ResultTable's count is zero and ManagerCombo's value equals ConfigValues
        /// 12940.
        /// </summary>
        private bool TrySendNotification()
        {
            if (SingletonHolder010.Invoke(Singleton023.Invoke(ResultTable)) == 0)
            {
                if (SingletonHolder36.Invoke(ManagerCombo) != ConfigValues.Get(12940))
                {
                    return ConfigValues.Get(12944) != 0;
                }

                // LastUpdateTicks keeps its value between calls, and it is increased before the
                // alert is built, so the alert gets the updated total.
                LastUpdateTicks += ConfigValues.Get(12948);
                DesktopAlertService.Invoke(SingletonHolder1392.Call(ResourceStrings.Get(51870), LastUpdateTicks, ConfigValues.Get(12952), ConfigValues.Get(12956), (eDesktopAlertColor)ConfigValues.Get(12960), (eAlertPosition)ConfigValues.Get(12964)));

                return ConfigValues.Get(12968) != 0;
            }

            return ConfigValues.Get(12972) != 0;
        }

        /// <summary>
        /// Both existing tables go through SingletonHolder0682 before they are refilled. StoreTable
        /// is filled before CustomerTable.
        /// </summary>
        private void LoadTables()
        {
            SingletonHolder0682.Invoke(CustomerTable);
            SingletonHolder0682.Invoke(StoreTable);

            StoreTable = CurrentUser.FillTableCopied(ConfigValues.Get(12976) != 0, ResourceStrings.Get(51721));
            CustomerTable = CurrentUser.FillTableCopied(ConfigValues.Get(12980) != 0, ResourceStrings.Get(51676));
        }

        private void RefreshGrid()
        {
            string sFindString = TextFormatter.Call(ReportTitle, ResourceStrings.Get(53579));

            // The date is passed by ref to SingletonHolder032, and that call's result becomes a
            // FillPagedTable argument.
            DateTime date = SingletonHolder0883.Invoke(dateInput);

            DataTable tbDataOsIp = CurrentUser.FillPagedTable(sFindString, ConfigValues.Get(12984), ConfigValues.Get(12988), string.Empty, SingletonHolder032.Call(ref date), ConfigValues.Get(12992) != 0);

            // The grid is rebound only when the row counts differ, so a refetch with equal counts
            // leaves the old rows shown even if their contents changed. For example, 5 fetched
            // rows against 5 current rows does nothing, while 6 against 5 replaces ItemTable and
            // rebinds.
            if (SingletonHolder010.Invoke(Singleton023.Invoke(tbDataOsIp)) != SingletonHolder010.Invoke(Singleton023.Invoke(ItemTable)))
            {
                ItemTable = tbDataOsIp;

                SingletonHolder0552.Invoke(resultGrid, ItemTable);
                SharedHolder78.Invoke(resultGrid);

                if (SingletonHolder090.Invoke(resultGrid) > ConfigValues.Get(12996))
                {
                    MessageDisplay.Invoke(CellFormatter.Invoke(InstanceHolder062.Invoke(resultGrid), ConfigValues.Get(13000)), ConfigValues.Get(13004) != 0);
                }
            }
        }

        /// <summary>
        /// Unlike RefreshGrid, this method always replaces ItemTable and rebinds it, then writes a
        /// row-count message to statusLabel.
        /// </summary>
        private void ReloadGrid(string sOutsideName, string sArticleCode, string sSerial)
        {
            InstanceHolder083.Invoke(ItemTable);
            SingletonHolder1083.Invoke(ItemTable);

            ItemTable = CurrentUser.FillPagedTable(sOutsideName, ConfigValues.Get(13008), ConfigValues.Get(13012), sArticleCode, sSerial, ConfigValues.Get(13016) != 0);

            SingletonHolder0552.Invoke(resultGrid, ItemTable);
            SharedHolder78.Invoke(resultGrid);

            if (SingletonHolder090.Invoke(resultGrid) > ConfigValues.Get(13020))
            {
                MessageDisplay.Invoke(CellFormatter.Invoke(InstanceHolder062.Invoke(resultGrid), ConfigValues.Get(13024)), ConfigValues.Get(13028) != 0);
            }

            int count = SingletonHolder090.Invoke(resultGrid);
            // A count at or below ConfigValues 13032 picks resource 55271 as the format, and a
            // larger count picks 55306. The count is then boxed by ref for the format call.
            string format = count <= ConfigValues.Get(13032) ? ResourceStrings.Get(55271) : ResourceStrings.Get(55306);

            InstanceHolder038.Invoke(statusLabel, SingletonHolder0092.Call(format, ByRefBox.Call(ref count)));
        }

        /// <summary>
        /// This method acts only when ItemTable holds more rows than ConfigValues 13036. It runs
        /// the same two calls on the table that ReloadGrid runs, then rebinds the grid without any
        /// fetch.
        /// </summary>
        private void ClearGridIfPopulated()
        {
            if (SingletonHolder010.Invoke(Singleton023.Invoke(ItemTable)) > ConfigValues.Get(13036))
            {
                InstanceHolder083.Invoke(ItemTable);
                SingletonHolder1083.Invoke(ItemTable);

                SingletonHolder0552.Invoke(resultGrid, ItemTable);
                SharedHolder78.Invoke(resultGrid);
            }
        }

        /// <summary>
        /// SendButton's text and its second setting (through SingletonHolder082) follow one of
        /// three cases. Both branches return early, so the fallback at the end runs only when the
        /// combo value is not above ConfigValues 13040.
        /// </summary>
        private void OnPeriodComboSelected(object sender, EventArgs e)
        {
            if (SingletonHolder36.Invoke(ManagerCombo) > ConfigValues.Get(13040))
            {
                // The row comes from the DataTable behind ManagerCombo, chosen by the same combo
                // value that passed the threshold test.
                DataRow dataRow = SingletonHolder0282.Invoke(Singleton023.Invoke((DataTable)SingletonHolder11.Invoke(ManagerCombo)), SingletonHolder36.Invoke(ManagerCombo));

                // When InstanceHolder094's value equals the row's 52349 field, the text is built
                // from SingletonHolder048 plus the row's 51779 field. Otherwise only the 51779
                // field is used.
                if (EqualityChecker.Call(InstanceHolder094.Call(), SingletonHolder0043.Call(RowFieldReader.Invoke(dataRow, ResourceStrings.Get(52349)))))
                {
                    InstanceHolder038.Invoke(SendButton, SingletonHolder0262.Call(ResourceStrings.Get(52441), SingletonHolder048.Call(), InstanceHolder087.Invoke(RowFieldReader.Invoke(dataRow, ResourceStrings.Get(51779)))));

                    SingletonHolder082.Invoke(SendButton, ConfigValues.Get(13044) != 0);

                    return;
                }

                InstanceHolder038.Invoke(SendButton, TextFormatter.Call(ResourceStrings.Get(51804), InstanceHolder087.Invoke(RowFieldReader.Invoke(dataRow, ResourceStrings.Get(51779)))));

                SingletonHolder082.Invoke(SendButton, ConfigValues.Get(13048) != 0);

                return;
            }

            InstanceHolder038.Invoke(SendButton, ResourceStrings.Get(51821));

            SingletonHolder082.Invoke(SendButton, ConfigValues.Get(13052) != 0);
        }

        /// <summary>
        /// Because RefreshGrid skips rebinding when the counts are equal, ticks where the row count
        /// stays the same leave the grid as it is.
        /// </summary>
        private void OnRefreshTimerTick(object sender, EventArgs e)
        {
            RefreshGrid();
        }

        #endregion
    }
}
