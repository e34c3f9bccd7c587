/*
 * Turns rows of itemsTable into new rows of acquireRecords and saves them as one batch. Each new
 * row gets copied item fields, fixed flags from ConfigValues, the current time, licence fields
 * from the table that SingletonHolder121 returns, and defaultCount. After the bulk copy succeeds,
 * the code runs the optional detail and export steps when SingletonHolder0013 is enabled, shows an
 * alert and resets the form.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using TelvoLio.Core;
using TelvoLio.Utility;
using DataAccess;


namespace TelvoLio.ManAcquire
{
public partial class ManufactureAcquire : OfficeForm
{
    private void ProcessAcquisitions()
    {
        // Build one acquisition record per item
        for (int i = ConfigValues.Get(34408); i < itemsTable.Rows.Count; i += ConfigValues.Get(34472))
        {
            DataRow dr = acquireRecords.NewRow();
            DataRow item = itemsTable.Rows[i];

            dr[ResourceStrings.Get(7472)] = ConfigValues.Get(34412);
            dr[ResourceStrings.Get(10014)] = ConfigValues.Get(34416) != 0;
            // Yields true only when the item field equals the resource string (giving 1) and 1 is
            // greater than the configured value; a non-matching item gives 0.
            dr[ResourceStrings.Get(10029)] = (item[ResourceStrings.Get(96094)].ToString() == ResourceStrings.Get(60243) ? 1 : 0) > ConfigValues.Get(34420);
            dr[ResourceStrings.Get(10052)] = ConfigValues.Get(34424) != 0;
            dr[ResourceStrings.Get(9639)] = item[ResourceStrings.Get(46804)].ToString();
            dr[ResourceStrings.Get(45682)] = item[ResourceStrings.Get(46837)].ToString();
            dr[ResourceStrings.Get(9681)] = item[ResourceStrings.Get(39139)].ToString();
            dr[ResourceStrings.Get(9692)] = item[ResourceStrings.Get(39063)].ToString();
            dr[ResourceStrings.Get(9717)] = item[ResourceStrings.Get(68017)].ToString();
            dr[ResourceStrings.Get(9740)] = item[ResourceStrings.Get(39175)].ToString();
            dr[ResourceStrings.Get(13678)] = item[ResourceStrings.Get(96067)].ToString();
            dr[ResourceStrings.Get(43090)] = item[ResourceStrings.Get(96067)].ToString();
            dr[ResourceStrings.Get(45713)] = item[ResourceStrings.Get(46908)].ToString();
            dr[ResourceStrings.Get(45734)] = item[ResourceStrings.Get(46919)].ToString();
            dr[ResourceStrings.Get(45763)] = item[ResourceStrings.Get(46928)].ToString();
            dr[ResourceStrings.Get(10069)] = ConfigValues.Get(34428) != 0;
            dr[ResourceStrings.Get(9765)] = item[ResourceStrings.Get(39202)].ToString();

            // The column is written only for a non-empty item value; otherwise it keeps whatever
            // default acquireRecords gives new rows.
            if (!string.IsNullOrEmpty(item[ResourceStrings.Get(39090)].ToString()))
            {
                dr[ResourceStrings.Get(9788)] = item[ResourceStrings.Get(39090)].ToString();
            }

            // Each row reads the clock separately, so rows in one batch can carry slightly
            // different times.
            dr[ResourceStrings.Get(45784)] = DateTime.Now;

            // Licence details of the business
            dr[ResourceStrings.Get(9820)] = SingletonHolder121.GetTable().Rows[ConfigValues.Get(34432)][ResourceStrings.Get(30760)].ToString();
            dr[ResourceStrings.Get(9843)] = SingletonHolder121.GetTable().Rows[ConfigValues.Get(34436)][ResourceStrings.Get(92309)].ToString();
            dr[ResourceStrings.Get(9901)] = SingletonHolder121.GetTable().Rows[ConfigValues.Get(34440)][ResourceStrings.Get(92355)].ToString();
            dr[ResourceStrings.Get(9924)] = SingletonHolder121.GetTable().Rows[ConfigValues.Get(34444)][ResourceStrings.Get(92372)].ToString();
            dr[ResourceStrings.Get(9949)] = SingletonHolder121.GetTable().Rows[ConfigValues.Get(34448)][ResourceStrings.Get(92391)].ToString();
            dr[ResourceStrings.Get(9970)] = SingletonHolder121.GetTable().Rows[ConfigValues.Get(34452)][ResourceStrings.Get(30787)].ToString();

            dr[ResourceStrings.Get(9991)] = ResourceStrings.Get(45817);
            dr[ResourceStrings.Get(45824)] = ConfigValues.Get(34456) != 0;
            dr[ResourceStrings.Get(45833)] = ConfigValues.Get(34460) != 0;
            dr[ResourceStrings.Get(45848)] = ConfigValues.Get(34464) != 0;
            dr[ResourceStrings.Get(45859)] = ConfigValues.Get(34468) != 0;
            // The same defaultCount is later passed to LoadRowsById and SetRecordFlag, which ties
            // those calls to this batch.
            dr[ResourceStrings.Get(7947)] = defaultCount;

            acquireRecords.Rows.Add(dr);
        }
        // This marks every built row as Unchanged before BeginSave and the bulk copy run.
        acquireRecords.AcceptChanges();
        BeginSave();
        // All later steps depend on a true result; on false the rows stay in acquireRecords and
        // the entry fields are not cleared.
        if (dataAccess.BulkCopyTable(acquireRecords))
        {
            if (SingletonHolder0013.IsEnabled())
            {
                DataTable records = dataAccess.LoadRowsById(defaultCount);
                AddFirearmDetailFromGrid(records);
                // Export happens only when history holds more rows than the configured threshold,
                // and both tables are emptied right after it.
                if (historyTable.Rows.Count > ConfigValues.Get(34476))
                {
                    ExportRecords();
                    historyTable.Clear();
                    historyTable.AcceptChanges();
                    manufacturerTable.Clear();
                    manufacturerTable.AcceptChanges();
                }
            }
            alertSequence += ConfigValues.Get(34480);
            // The alert reports the full itemsTable row count, not the number of rows the loop
            // added.
            int count = itemsTable.Rows.Count;
            DesktopAlertService.Show(SingletonHolder1392.Create(count.ToString() + ResourceStrings.Get(96694), alertSequence, ConfigValues.Get(34484), ConfigValues.Get(34488), eDesktopAlertColor.Blue, eAlertPosition.BottomRight));
            dataAccess.SetRecordFlag(defaultCount);
            acquireRecords.Clear();
            acquireRecords.AcceptChanges();
            ClearEntryFields();
            // Enablement is checked again here, so sync runs only after the table and fields have
            // been cleared.
            if (SingletonHolder0013.IsEnabled())
            {
                dataAccess.SyncRows();
            }
        }
    }
}
}
