/*
 * Builds rows in two tables from a looked-up source table and then writes them through
 * dataService. BuildScanRow adds one row to processTable, filled from configured constants, the
 * form's checkbox and date, and chosen rows of sourceTable, plus one matching row to resultTable.
 * OnFileNameKeyDown reacts to one configured key in fileNameBox by passing the typed text to
 * TrySearch, then clears the box. SaveReceipt bulk-copies processTable and, only if that succeeds,
 * saves resultTable and shows an alert; the screen is reset afterwards either way.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DataAccess;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;

namespace TelvoLio.OutsideProcesses;

public partial class ReceiveOutsideProcessScan : OfficeForm
{
    /// <summary>
    /// Each call adds exactly one row to processTable and one to resultTable, so the two tables
    /// grow in step; sourceTable must hold a row at every configured index, or the Rows indexer
    /// throws.
    /// </summary>
    private void BuildScanRow(DataTable sourceTable)
    {
        var scanRow = processTable.NewRow();
        scanRow[ResourceStrings.Get(7472)] = ConfigValues.GetInt(8900);
        scanRow[ResourceStrings.Get(10014)] = ConfigValues.GetInt(8904);
        // The checkbox becomes 1 or 0 and is compared unsigned with the configured value, so the
        // column gets 1 only when that flag is greater; a negative configured value turns into a
        // huge unsigned number, giving 0 even when checked.
        scanRow[ResourceStrings.Get(10029)] = (uint)(includeAllCheckBox.Checked ? 1 : 0) > (uint)ConfigValues.GetInt(8908) ? 1 : 0;
        scanRow[ResourceStrings.Get(10052)] = ConfigValues.GetInt(8912);
        // Each of these lines copies a cell from the sourceTable row at a configured index into
        // the processTable column with the same key.
        scanRow[ResourceStrings.Get(9639)] = sourceTable.Rows[ConfigValues.GetInt(8916)][ResourceStrings.Get(9639)];
        scanRow[ResourceStrings.Get(9664)] = sourceTable.Rows[ConfigValues.GetInt(8920)][ResourceStrings.Get(9664)];
        scanRow[ResourceStrings.Get(45682)] = sourceTable.Rows[ConfigValues.GetInt(8924)][ResourceStrings.Get(45682)];
        scanRow[ResourceStrings.Get(9681)] = sourceTable.Rows[ConfigValues.GetInt(8928)][ResourceStrings.Get(9681)];
        scanRow[ResourceStrings.Get(9692)] = sourceTable.Rows[ConfigValues.GetInt(8932)][ResourceStrings.Get(9692)];
        scanRow[ResourceStrings.Get(9717)] = sourceTable.Rows[ConfigValues.GetInt(8936)][ResourceStrings.Get(9717)];
        scanRow[ResourceStrings.Get(9740)] = sourceTable.Rows[ConfigValues.GetInt(8940)][ResourceStrings.Get(9740)];
        // The date goes into a local because the helper takes it by ref, and a control property
        // can't be passed by ref.
        var processDate = dateInput.Value;
        scanRow[ResourceStrings.Get(13678)] = SingletonHolder032.Invoke(ref processDate);
        scanRow[ResourceStrings.Get(43090)] = sourceTable.Rows[ConfigValues.GetInt(8944)][ResourceStrings.Get(43090)];
        scanRow[ResourceStrings.Get(20740)] = sourceTable.Rows[ConfigValues.GetInt(8948)][ResourceStrings.Get(20740)];
        scanRow[ResourceStrings.Get(45713)] = sourceTable.Rows[ConfigValues.GetInt(8952)][ResourceStrings.Get(45713)];
        scanRow[ResourceStrings.Get(45734)] = sourceTable.Rows[ConfigValues.GetInt(8956)][ResourceStrings.Get(45734)];
        scanRow[ResourceStrings.Get(45763)] = sourceTable.Rows[ConfigValues.GetInt(8960)][ResourceStrings.Get(45763)];
        scanRow[ResourceStrings.Get(10069)] = sourceTable.Rows[ConfigValues.GetInt(8964)][ResourceStrings.Get(10069)];
        scanRow[ResourceStrings.Get(9765)] = sourceTable.Rows[ConfigValues.GetInt(8968)][ResourceStrings.Get(9765)];
        scanRow[ResourceStrings.Get(9788)] = sourceTable.Rows[ConfigValues.GetInt(8972)][ResourceStrings.Get(9788)];
        scanRow[ResourceStrings.Get(45784)] = SingletonHolder0252.Invoke();
        // These two lines read a source column whose key differs from the destination key.
        scanRow[ResourceStrings.Get(9820)] = sourceTable.Rows[ConfigValues.GetInt(8976)][ResourceStrings.Get(20786)];
        scanRow[ResourceStrings.Get(9970)] = sourceTable.Rows[ConfigValues.GetInt(8980)][ResourceStrings.Get(20830)];
        scanRow[ResourceStrings.Get(9991)] = ResourceStrings.Get(45817);
        scanRow[ResourceStrings.Get(45824)] = ConfigValues.GetInt(8984);
        scanRow[ResourceStrings.Get(45833)] = ConfigValues.GetInt(8988);
        scanRow[ResourceStrings.Get(45848)] = ConfigValues.GetInt(8992);
        scanRow[ResourceStrings.Get(45859)] = ConfigValues.GetInt(8996);
        // NewRow only makes a detached row with the table's schema; it joins processTable here.
        processTable.Rows.Add(scanRow);
        var resultRow = resultTable.NewRow();
        resultRow[ResourceStrings.Get(7472)] = sourceTable.Rows[ConfigValues.GetInt(9000)][ResourceStrings.Get(7472)];
        resultTable.Rows.Add(resultRow);
    }

    private void OnFileNameKeyDown(object sender, KeyEventArgs e)
    {
        if ((int)e.KeyCode == ConfigValues.GetInt(9004))
        {
            // On success a message is shown only when InstanceHolder073 returns true; failure
            // takes the same check with a different message kind.
            if (TrySearch(Singleton045.Invoke(fileNameBox.Text)))
            {
                if (InstanceHolder073.Invoke())
                {
                    MessageDisplayer.Show(SingletonHolder0493.Invoke(DefaultMessageKind.Invoke()));
                }
            }
            else if (InstanceHolder073.Invoke())
            {
                MessageDisplayer.Show(SingletonHolder0493.Invoke(ErrorMessageKind.Invoke()));
            }
            // The box is cleared and refocused whatever the search result, so the next entry
            // starts empty.
            fileNameBox.Text = string.Empty;
            fileNameBox.Focus();
            // Nonzero configured values mark the key as handled and stop it from reaching the box
            // as a key press.
            e.Handled = ConfigValues.GetInt(9008) != 0;
            e.SuppressKeyPress = ConfigValues.GetInt(9012) != 0;
        }
    }

    private void SaveReceipt(object sender, EventArgs e)
    {
        foreach (DataRow row in processTable.Rows)
        {
            // This column is set to DBNull on every row before the table is passed on and
            // bulk-copied.
            row[ResourceStrings.Get(20740)] = DBNull.Value;
        }
        SingletonHolder1083.Invoke(processTable);
        SingletonHolder58.Invoke(processTable, ResourceStrings.Get(46274));
        // Only a successful bulk copy leads to saving resultTable and the alert, whose text is
        // formatted with the processTable row count.
        if (dataService.BulkCopyTable(processTable))
        {
            dataService.SaveRows(resultTable);
            // lastRefreshTicks grows by a configured step on each successful save and goes into
            // the alert call.
            lastRefreshTicks += ConfigValues.GetInt(9016);
            DesktopAlertService.Show(
                SingletonHolder1392.Invoke(string.Format(ResourceStrings.Get(49330), processTable.Rows.Count),
                lastRefreshTicks,
                ConfigValues.GetInt(9020),
                ConfigValues.GetInt(9024),
                (eDesktopAlertColor)ConfigValues.GetInt(9028),
                (eAlertPosition)ConfigValues.GetInt(9032)));
        }
        // The screen is reset after both success and failure.
        InitializeScreen();
    }
}
