/*
 * Handles the scan form's events: choosing a process, writing the scanned rows, closing the form
 * and removing one scanned row. Choosing a process compares a decimal column of the chosen row
 * with User.GetUserPin(), stores the process name in selectedProcessName and, when rows are
 * pending, copies four of the process's values onto every row of processTable and finishedTable.
 * ShowScanResult then names its notices with selectedProcessName and writes processTable and
 * finishedTable in that order. A cell click deletes the same index from processTable,
 * finishedTable and pendingTable2, so those three tables are kept row-aligned.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using TelvoLio.Core;
using TelvoLio.Utility;
using DevComponents.DotNetBar;
using TelvoLio.ManControls;
using TelvoLio.Notifications;
using DevComponents.DotNetBar.SuperGrid;
using DataAccess;

namespace TelvoLio.OutsideProcesses
{
    public partial class SendOutsideProcessScan : OfficeForm
    {
        #region Events
        /// <summary>
        /// The process branch runs only when the selected index is above a configured value; any
        /// other index resets the button to a fixed resource text and a configured enabled state.
        /// </summary>
        private void StartScanClick(object sender, EventArgs e)
        {
            if (processComboBox.SelectedIndex > ConfigValues.GetValue(11088))
            {
                DataRow dr = ((DataTable)processComboBox.DataSource).Rows[processComboBox.SelectedIndex];
                // On a mismatch the method returns before selectedProcessName is assigned, so a
                // later save still names the last process that passed this check.
                if (User.GetUserPin() != Convert.ToDecimal(dr[ResourceStrings.GetText(52349)]))
                {
                    scanButton.Text = string.Format(ResourceStrings.GetText(52441), SingletonHolder048.Call(), dr[ResourceStrings.GetText(51779)].ToString());
                    scanButton.Enabled = ConfigValues.GetValue(11092) != 0;
                    return;
                }

                selectedProcessName = dr[ResourceStrings.GetText(51779)].ToString();
                scanButton.Text = string.Format(ResourceStrings.GetText(51804), dr[ResourceStrings.GetText(51779)].ToString());

                // Only when pendingTable2 holds more rows than the configured count are the rows
                // changed; otherwise just the process name and button text are updated.
                if (pendingTable2.Rows.Count > ConfigValues.GetValue(11096))
                {
                    foreach (DataRow row in processTable.Rows)
                    {
                        row[ResourceStrings.GetText(20786)] = dr[ResourceStrings.GetText(52289)].ToString();
                        row[ResourceStrings.GetText(20830)] = dr[ResourceStrings.GetText(52320)].ToString();
                        row[ResourceStrings.GetText(20872)] = Convert.ToDecimal(dr[ResourceStrings.GetText(52349)]);
                        row[ResourceStrings.GetText(21175)] = dr[ResourceStrings.GetText(51779)].ToString();
                    }

                    // AcceptChanges commits the edits, so the rows are left Unchanged rather than
                    // Modified.
                    processTable.AcceptChanges();
                    foreach (DataRow row in finishedTable.Rows)
                    {
                        row[ResourceStrings.GetText(20786)] = dr[ResourceStrings.GetText(52289)].ToString();
                        row[ResourceStrings.GetText(20830)] = dr[ResourceStrings.GetText(52320)].ToString();
                        row[ResourceStrings.GetText(20872)] = Convert.ToDecimal(dr[ResourceStrings.GetText(52349)]);
                        row[ResourceStrings.GetText(21175)] = dr[ResourceStrings.GetText(51779)].ToString();
                    }

                    finishedTable.AcceptChanges();
                    return;
                }
            }
            else
            {
                scanButton.Text = ResourceStrings.GetText(51821);
                scanButton.Enabled = ConfigValues.GetValue(11100) != 0;
            }
        }

        #endregion
        #region Methods

        private void ShowScanResult(object sender, EventArgs e)
        {
            finishedTable.TableName = ResourceStrings.GetText(52494);
            processTable.TableName = ResourceStrings.GetText(52515);
            // processTable goes through BulkCopyTable first, and Save on finishedTable is reached
            // only if that succeeds. If the bulk copy fails, only a failure notice appears. If
            // Save fails after a successful copy, scanKey is passed to ApproveItem instead of
            // FinalizeItem.
            if (dataReader.BulkCopyTable(processTable))
            {
                if (dataReader.Save(finishedTable))
                {
                    // Each notice first adds a configured amount to alertTotal and then passes the
                    // running total to its DesktopNotice.
                    alertTotal += ConfigValues.GetValue(11104);
                    new DesktopNotice(string.Format(ResourceStrings.GetText(52532), processTable.Rows.Count, selectedProcessName), alertTotal, ConfigValues.GetValue(11108), ConfigValues.GetValue(11112), (DevComponents.DotNetBar.Controls.eDesktopAlertColor)ConfigValues.GetValue(11116), (DevComponents.DotNetBar.Controls.eAlertPosition)ConfigValues.GetValue(11120)).Show();
                    dataReader.FinalizeItem(scanKey);
                    // ExportTable runs before InitializeScanView and UpdateScanButton, so it
                    // receives processTable exactly as it was written.
                    scanLogger.ExportTable(processTable, CreateResultTable(), scanKey);
                    InitializeScanView();
                    UpdateScanButton();
                    return;
                }
                alertTotal += ConfigValues.GetValue(11124);
                new DesktopNotice(string.Format(ResourceStrings.GetText(52627), selectedProcessName, SingletonHolder048.Call()), alertTotal, ConfigValues.GetValue(11128), ConfigValues.GetValue(11132), (DevComponents.DotNetBar.Controls.eDesktopAlertColor)ConfigValues.GetValue(11136), (DevComponents.DotNetBar.Controls.eAlertPosition)ConfigValues.GetValue(11140)).Show();
                dataReader.ApproveItem(scanKey);
                return;
            }
            alertTotal += ConfigValues.GetValue(11144);
            new DesktopNotice(string.Format(ResourceStrings.GetText(52627), selectedProcessName, SingletonHolder048.Call()), alertTotal, ConfigValues.GetValue(11148), ConfigValues.GetValue(11152), (DevComponents.DotNetBar.Controls.eDesktopAlertColor)ConfigValues.GetValue(11156), (DevComponents.DotNetBar.Controls.eAlertPosition)ConfigValues.GetValue(11160)).Show();
        }

        private void ConfirmExit(object sender, EventArgs e)
        {
            if (pendingTable2.Rows.Count > ConfigValues.GetValue(11164))
            {
                // The dialog result is cast to int and compared with a configured value. Only a
                // match closes the form; any other answer leaves it open with the pending rows
                // intact.
                if ((int)MessageBox.Show(ResourceStrings.GetText(52742), ResourceStrings.GetText(49643), (MessageBoxButtons)ConfigValues.GetValue(11168), (MessageBoxIcon)ConfigValues.GetValue(11172), (MessageBoxDefaultButton)ConfigValues.GetValue(11176)) == ConfigValues.GetValue(11180))
                {
                    Close();
                    return;
                }
            }
            else
            {
                Close();
            }
        }

        /// <summary>
        /// Every row index except the configured one deletes that index from all three tables. This
        /// assumes the tables hold the same number of rows in the same order. Each AcceptChanges
        /// removes the deleted row at once, so the later rows shift down.
        /// </summary>
        private void HandleGridCellClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex != ConfigValues.GetValue(11184))
            {
                processTable.Rows[e.RowIndex].Delete();
                processTable.AcceptChanges();
                finishedTable.Rows[e.RowIndex].Delete();
                finishedTable.AcceptChanges();
                pendingTable2.Rows[e.RowIndex].Delete();
                pendingTable2.AcceptChanges();
                // Worked case: with 3 pending rows, clicking index 1 removes the second row of
                // each table. The count drops to 2, which then picks the status wording and
                // decides whether the button stays enabled.
                statusLabel.Text = pendingTable2.Rows.Count == ConfigValues.GetValue(11188)
                    ? string.Format(ResourceStrings.GetText(52388), pendingTable2.Rows.Count, selectedProcessName, ResourceStrings.GetText(49321))
                    : string.Format(ResourceStrings.GetText(52388), pendingTable2.Rows.Count, selectedProcessName, ResourceStrings.GetText(49310));
                scanButton.Enabled = pendingTable2.Rows.Count > ConfigValues.GetValue(11192);
            }
        }
        #endregion
    }

} // EOF
