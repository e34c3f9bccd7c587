/*
 * Builds new rows in ItemsTable and LinksTable from grid rows, then hands both tables to
 * receiveAdapter. ConfigureLookupTable runs first; then either stepped grid rows or only the
 * selected ones are copied, each item row filled from grid cells, the date picker, the current
 * time, Mode and configured numbers. Links, the mode update and the alert follow only a successful
 * SaveItems, and ConfigureControls runs last in every case.
 */
using System;
using System.Data;
using System.Windows.Forms;

using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;

using DataAccess;

namespace TelvoLio.OutsideProcesses
{
    public partial class ReceiveOutsideProcess : OfficeForm
    {
        private void ImportOutsideProcessRows()
        {
            // Runs before any NewRow call, so both tables are set up before rows are built from
            // them.
            ConfigureLookupTable();

            DataRow dr, link;
            int intCounter;
            DateTime dt;

            // With no selection, rows are picked by index; with a selection, only selected rows
            // are used. Both branches fill the same fields but read their fixed numbers from
            // different configuration keys.
            if (RecordGrid.SelectedRows.Count == 0)
            {
                // Start index and step come from configuration, so rows start, start + step, and
                // so on are taken while below Rows.Count.
                for (intCounter = ConfigValues.GetInt(6408); intCounter < RecordGrid.Rows.Count; intCounter += ConfigValues.GetInt(6444))
                {
                    var item = RecordGrid.Rows[intCounter];

                    dr = ItemsTable.NewRow();
                    dr[ResourceStrings.Get(7472)] = ConfigValues.GetInt(6412);
                    dr[ResourceStrings.Get(10014)] = ConfigValues.GetInt(6416);
                    // The uint casts make this an unsigned comparison. With a configured value of
                    // 0, a checked box gives 1 > 0 and stores 1, and an unchecked box stores 0. A
                    // negative configured value becomes a large unsigned number, so 0 is stored
                    // either way.
                    dr[ResourceStrings.Get(10029)] = (uint)(AutoCheckBox.Checked ? 1 : 0) > (uint)ConfigValues.GetInt(6420) ? 1 : 0;
                    dr[ResourceStrings.Get(10052)] = ConfigValues.GetInt(6424);
                    dr[ResourceStrings.Get(9639)] = item.Cells[ResourceStrings.Get(9639)].Value;
                    dr[ResourceStrings.Get(9664)] = item.Cells[ResourceStrings.Get(9664)].Value;
                    dr[ResourceStrings.Get(45682)] = item.Cells[ResourceStrings.Get(45682)].Value;
                    dr[ResourceStrings.Get(9681)] = item.Cells[ResourceStrings.Get(9681)].Value;
                    dr[ResourceStrings.Get(9692)] = item.Cells[ResourceStrings.Get(9692)].Value;
                    dr[ResourceStrings.Get(9717)] = item.Cells[ResourceStrings.Get(9717)].Value;
                    dr[ResourceStrings.Get(9740)] = item.Cells[ResourceStrings.Get(9740)].Value;
                    // Date drops the time part, so each row gets midnight of the picked day.
                    dt = dateInput.Value;
                    dr[ResourceStrings.Get(13678)] = dt.Date;
                    dr[ResourceStrings.Get(43090)] = item.Cells[ResourceStrings.Get(43090)].Value;
                    dr[ResourceStrings.Get(45713)] = item.Cells[ResourceStrings.Get(45713)].Value;
                    dr[ResourceStrings.Get(45734)] = item.Cells[ResourceStrings.Get(45734)].Value;
                    dr[ResourceStrings.Get(45763)] = item.Cells[ResourceStrings.Get(45763)].Value;
                    dr[ResourceStrings.Get(10069)] = item.Cells[ResourceStrings.Get(10069)].Value;
                    dr[ResourceStrings.Get(9765)] = item.Cells[ResourceStrings.Get(9765)].Value;
                    dr[ResourceStrings.Get(9788)] = item.Cells[ResourceStrings.Get(9788)].Value;
                    // DateTime.Now is read for each row, so rows added in one pass can differ
                    // slightly in time.
                    dr[ResourceStrings.Get(45784)] = DateTime.Now;
                    // On this line and the next, the item column and the source grid column use
                    // different keys, so the value moves between differently named columns.
                    dr[ResourceStrings.Get(9820)] = item.Cells[ResourceStrings.Get(20786)].Value;
                    dr[ResourceStrings.Get(9970)] = item.Cells[ResourceStrings.Get(20830)].Value;
                    dr[ResourceStrings.Get(9991)] = ResourceStrings.Get(45817);
                    dr[ResourceStrings.Get(7947)] = Mode;
                    dr[ResourceStrings.Get(45824)] = ConfigValues.GetInt(6428);
                    dr[ResourceStrings.Get(45833)] = ConfigValues.GetInt(6432);
                    dr[ResourceStrings.Get(45848)] = ConfigValues.GetInt(6436);
                    dr[ResourceStrings.Get(45859)] = ConfigValues.GetInt(6440);
                    ItemsTable.Rows.Add(dr);

                    // Each item row gets one link row. The link takes the grid cell for the same
                    // key whose item column was filled from configuration above.
                    link = LinksTable.NewRow();
                    link[ResourceStrings.Get(7472)] = item.Cells[ResourceStrings.Get(7472)].Value;
                    LinksTable.Rows.Add(link);
                }
            }
            else
            {
                foreach (DataGridViewRow item in RecordGrid.SelectedRows)
                {
                    dr = ItemsTable.NewRow();
                    dr[ResourceStrings.Get(7472)] = ConfigValues.GetInt(6448);
                    dr[ResourceStrings.Get(10014)] = ConfigValues.GetInt(6452);
                    dr[ResourceStrings.Get(10029)] = (uint)(AutoCheckBox.Checked ? 1 : 0) > (uint)ConfigValues.GetInt(6456) ? 1 : 0;
                    dr[ResourceStrings.Get(10052)] = ConfigValues.GetInt(6460);
                    dr[ResourceStrings.Get(9639)] = item.Cells[ResourceStrings.Get(9639)].Value;
                    dr[ResourceStrings.Get(9664)] = item.Cells[ResourceStrings.Get(9664)].Value;
                    dr[ResourceStrings.Get(45682)] = item.Cells[ResourceStrings.Get(45682)].Value;
                    dr[ResourceStrings.Get(9681)] = item.Cells[ResourceStrings.Get(9681)].Value;
                    dr[ResourceStrings.Get(9692)] = item.Cells[ResourceStrings.Get(9692)].Value;
                    dr[ResourceStrings.Get(9717)] = item.Cells[ResourceStrings.Get(9717)].Value;
                    dr[ResourceStrings.Get(9740)] = item.Cells[ResourceStrings.Get(9740)].Value;
                    dt = dateInput.Value;
                    dr[ResourceStrings.Get(13678)] = dt.Date;
                    dr[ResourceStrings.Get(43090)] = item.Cells[ResourceStrings.Get(43090)].Value;
                    dr[ResourceStrings.Get(45713)] = item.Cells[ResourceStrings.Get(45713)].Value;
                    dr[ResourceStrings.Get(45734)] = item.Cells[ResourceStrings.Get(45734)].Value;
                    dr[ResourceStrings.Get(45763)] = item.Cells[ResourceStrings.Get(45763)].Value;
                    dr[ResourceStrings.Get(10069)] = item.Cells[ResourceStrings.Get(10069)].Value;
                    dr[ResourceStrings.Get(9765)] = item.Cells[ResourceStrings.Get(9765)].Value;
                    dr[ResourceStrings.Get(9788)] = item.Cells[ResourceStrings.Get(9788)].Value;
                    dr[ResourceStrings.Get(45784)] = DateTime.Now;
                    dr[ResourceStrings.Get(9820)] = item.Cells[ResourceStrings.Get(20786)].Value;
                    dr[ResourceStrings.Get(9970)] = item.Cells[ResourceStrings.Get(20830)].Value;
                    dr[ResourceStrings.Get(9991)] = ResourceStrings.Get(45817);
                    dr[ResourceStrings.Get(7947)] = Mode;
                    dr[ResourceStrings.Get(45824)] = ConfigValues.GetInt(6464);
                    dr[ResourceStrings.Get(45833)] = ConfigValues.GetInt(6468);
                    dr[ResourceStrings.Get(45848)] = ConfigValues.GetInt(6472);
                    dr[ResourceStrings.Get(45859)] = ConfigValues.GetInt(6476);
                    ItemsTable.Rows.Add(dr);

                    link = LinksTable.NewRow();
                    link[ResourceStrings.Get(7472)] = item.Cells[ResourceStrings.Get(7472)].Value;
                    LinksTable.Rows.Add(link);
                }
            }

            // If this returns false, links are not saved, the mode is not updated, LastValue is
            // unchanged and no alert is shown; the built rows stay in both tables.
            if (receiveAdapter.SaveItems(ItemsTable))
            {
                // The receive table is refreshed only under this option and only when the combo
                // box has text.
                if (OptionNoneRadio.Checked)
                {
                    if (!string.IsNullOrEmpty(OspComboBox.Text))
                    {
                        RefreshReceiveTable();
                    }
                }

                receiveAdapter.SaveLinks(LinksTable);
                receiveAdapter.UpdateMode(Mode);
                // LastValue is advanced before the alert is built, so the alert gets the new
                // value.
                LastValue += ConfigValues.GetInt(6480);

                // This counts every row in ItemsTable at this point, including any rows it held
                // before this call.
                int intCount = ItemsTable.Rows.Count;
                DesktopAlertService.Show(DesktopAlertService.Create(intCount.ToString() + ResourceStrings.Get(45870), LastValue, ConfigValues.GetInt(6484), ConfigValues.GetInt(6488), (eDesktopAlertColor)ConfigValues.GetInt(6492), (eAlertPosition)ConfigValues.GetInt(6496)));
            }

            // Runs whether or not saving succeeded.
            ConfigureControls();
        }
    }
}
