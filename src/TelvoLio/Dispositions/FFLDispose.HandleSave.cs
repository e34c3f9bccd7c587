/*
 * Saves the current disposition batch held in reportTable and reports the outcome. HandleSave
 * first checks every row's disposition status for the selected date and stops with an alert if one
 * matches a given status. Otherwise it may export, send to other locations and save firearm
 * records. It then passes any rows that remain to BuildStatusText, which writes a transfer-in per
 * item plus one history entry, and prints them. Finally it closes or completes the disposition, or
 * creates an NFA one, reloads the vendor and disposition lists, and shows a summary alert.
 */
using DevComponents.DotNetBar;
using TelvoLio.Controls;
using TelvoLio.Core;
using TelvoLio.Models;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;
using static TelvoLio.Utility.Constants;
using static TelvoLio.Utility.StringFunctions;
using AuthorizeNet.Api.Contracts.V1;
using App.Payments.Receipts;
using DesktopNotification = TelvoLio.DesktopAlertMessage;

namespace TelvoLio.Dispositions
{
public partial class FFLDispose
{
        void HandleSave(object sender, EventArgs e)
        {
            string msg;
            // The first row whose status matches ends the whole save, so nothing in the batch is
            // exported, saved, printed or closed.
            foreach (DataRow row in reportTable.Rows)
            {
                DBConnect dal = this.dbConnection;
                int id = Convert.ToInt32(row[COL_ItemCode]);
                DateTime saleDate = dateFilter.Value;

                if (dal.DispStatusXref(id, saleDate.Date) == DefaultValues.GetString(17553))
                {
                    // alertCounter is advanced before each notification and passed to it.
                    alertCounter += ConstantResolver.ReadInt32(25812);
                    new DesktopNotification(DefaultValues.GetString(70855) + row[DefaultValues.GetString(9479)]?.ToString() + " has a disposition that is pending NFA transfer response", alertCounter, ConstantResolver.ReadInt32(25816), ConstantResolver.ReadInt32(25820),
                        (eDesktopAlertColor)ConstantResolver.ReadInt32(25824), (eAlertPosition)ConstantResolver.ReadInt32(25828)).Show();
                    return;
                }
            }

            msg = string.Empty;

            // Export runs before the row-count check, so it happens even when reportTable is
            // empty.
            if (AllowPrint) { ExportDispositions(); }

            // With no rows, nothing else happens: no status text, no database close and no alert.
            if (reportTable.Rows.Count > 0)
            {
                // SendItemMulti runs only when both the user flag and the toggle are set.
                if (CurUser.IsMultiLoc)
                    if (autoSwitch.Value)
                        SendItemMulti();

                if (CurUser.TracksFirearms)
                {
                    // Which branch runs depends on how many rows dispositionTable holds after
                    // ImportFirearmRecords.
                    ImportFirearmRecords();
                    if (dispositionTable.Rows.Count > 0)
                    {
                        SaveDispositions();
                        msg = DefaultValues.GetString(70989);
                        // Items saved by SaveDispositions are deleted from reportTable by item
                        // code, so only unsaved rows reach BuildStatusText and printing. For
                        // example, 5 report rows with 2 saved leave 3.
                        foreach (DataRow dr in dispositionTable.Rows)
                        {
                            DataRow[] matches = reportTable.Select(DefaultValues.GetString(71189) + dr[COL_ItemCode].ToString() + DefaultValues.GetString(41099));
                            for (int i = 0; i < matches.Length; i++)
                            {
                                matches[i].Delete();
                            }
                            // AcceptChanges after Delete drops the rows from the collection, so
                            // the count below reflects only the remaining items.
                            reportTable.AcceptChanges();
                        }

                        // If every row was saved, no transfer-in, print or close call happens
                        // here, and only the working tables are reset.
                        if (reportTable.Rows.Count > 0)
                        {
                            msg += BuildStatusText(reportTable);
                            PrintDispositions(reportTable);
                            // In this branch a non-NFA disposition is closed, while the two other
                            // branches complete it.
                            if (CurUser.IsNfa && CurUser.IsNfaOnline)
                                dbConnection.SpNfaDispositionCreate(currentId);
                            else
                                dbConnection.SpDispositionClose(currentId);
                        }

                        // Clearing and accepting both working tables leaves them empty for the
                        // next batch.
                        dispositionTable.Clear();
                        dispositionTable.AcceptChanges();
                        currentTable.Clear();
                        currentTable.AcceptChanges();
                    }
                    else
                    {
                        msg += BuildStatusText(reportTable);
                        PrintDispositions(reportTable);
                        if (CurUser.IsNfa && CurUser.IsNfaOnline)
                            dbConnection.SpNfaDispositionCreate(currentId);
                        else
                            dbConnection.SpDispositionComplete(currentId);
                    }
                }
                else
                {
                    msg += BuildStatusText(reportTable);
                    PrintDispositions(reportTable);
                    if (CurUser.IsNfa && CurUser.IsNfaOnline)
                        dbConnection.SpNfaDispositionCreate(currentId);
                    else
                        dbConnection.SpDispositionComplete(currentId);
                }

                // The vendor is looked up by SelectedIndex in the combo box's DataTable, the same
                // lookup BuildStatusText uses, and its name is read before the lists are reloaded.
                DataRow vendor = ((DataTable)vendorComboBox.DataSource).Rows[vendorComboBox.SelectedIndex];
                msg = msg + DefaultValues.GetString(71202) + vendor[DefaultValues.GetString(3030)].ToString();

                ReloadVendor();
                LoadDispositionList();

                alertCounter += ConstantResolver.ReadInt32(25852);
                new DesktopNotification(msg, alertCounter, ConstantResolver.ReadInt32(25856), ConstantResolver.ReadInt32(25860),
                    (eDesktopAlertColor)ConstantResolver.ReadInt32(25864), (eAlertPosition)ConstantResolver.ReadInt32(25868)).Show();

                RefreshOpenReports();
            }
        }

        /// <summary>
        /// BuildStatusText writes one transfer-in record per row from the form fields. Only rows
        /// whose insert succeeds get the follow-up note, the optional WMS item and a place in the
        /// joined code list. It returns the alert text, then writes a single history entry for the
        /// batch.
        /// </summary>
        private string BuildStatusText(DataTable dt)
        {
            // The plural or singular resource text is chosen by row count.
            var msg = dt.Rows.Count > 1 ? Resources.Dispositions.FFL_Dispose.NotifyTransfersIn.Text : Resources.Dispositions.FFL_Dispose.NotifyTransferIn.Text;
            var code = string.Empty;

            var row = ((DataTable)vendorComboBox.DataSource).Rows[vendorComboBox.SelectedIndex];

            for (var i = 0; i < dt.Rows.Count;i++)
            {
                var dal = this.dbConnection;
                var date = dateFilter.Value;
                if (dal.SpTransferInCreate(date.Date, row[DefaultValues.GetString(3030)].ToString(), codeValidator.Text, Convert.ToInt32(dt.Rows[i][COL_ItemCode]), TextAddress.Text, CustomerCodeBox.Text, TextTaxId.Text, TextContact.Text, TextReference.Text, mode))
                {
                    // The empty catches keep a failed note or WMS insert from stopping the loop
                    // after the transfer-in is already created.
                    try { dal.SpGunShowAppendNotes(DefaultValues.GetString(51732), Convert.ToInt32(dt.Rows[i][COL_ItemCode]), "", ConstantResolver.ReadInt32(25880) != 0); } catch { }
                    try
                    {
                        if (dt.Rows[i][DefaultValues.GetString(37399)].ToString() == DefaultValues.GetString(44857))
                        {
                            string note = DefaultValues.GetString(71295);
                            dal.SpWmsItemAdd(note, ConstantResolver.ReadInt32(25884) != 0, Convert.ToInt32(dt.Rows[i][COL_ItemCode]), ConstantResolver.ReadInt32(25888), "", "", ConstantResolver.ReadInt32(25892));
                        }
                    }
                    catch { }

                    // The item codes are joined with a separator. For example, codes 12, 15 and 20
                    // become "12", then 12 plus separator plus 15, and so on.
                    code = i == 0 ? dt.Rows[i][COL_ItemCode].ToString() : code + DefaultValues.GetString(72035) + dt.Rows[i][COL_ItemCode].ToString();
                }

                if (dt.Rows.Count > 1)
                {
                    int count = dt.Rows.Count;
                    // With several rows, the count text replaces the resource text. A single row
                    // instead gets its item name appended.
                    msg = count.ToString() + DefaultValues.GetString(72038);
                }
                else
                {
                    msg = msg + dt.Rows[i][DefaultValues.GetString(9479)].ToString() + DefaultValues.GetString(1672);
                }
            }

            string historyType = DefaultValues.GetString(72059);
            // The history entry takes its item code from the first row of sourceTable and stores
            // the upper-cased, trimmed notes and the joined codes.
            dbConnection.SpHistoryAdd(historyType, (int)sourceTable.Rows[0][COL_ItemCode], ConstantResolver.ReadInt32(25908), TextNotes.Text.ToUpper().Trim(), code, dateFilter.Text, TextTitle.Text.Trim());

            return msg;
        }
}
}
