/*
 * Handles a key press in NotesBox by finding the grid row whose cell matches the typed text and
 * passing it to the cell-click handler. RefreshDispositions adds search results to reportTable,
 * skipping keys already present and saving each new item against currentId, then refreshes the
 * grid and controls. Depending on isNewRecord and alertShown, it may instead show an alert.
 * ResetFilter empties the filter box and reloads the detail data.
 */
using DevComponents.DotNetBar.Controls;
using System;
using System.Text;
using System.Data;
using System.Windows.Forms;
using TelvoLio.Controls;
using DevComponents.DotNetBar;
using DevComponents.Editors;
using App.Payments.Receipts;

namespace TelvoLio.Dispositions
{
    public partial class FFLDispose : UserControl
    {
        private void HandleLoad(object sender, EventArgs e)
        {
        }

        private void HandleInputKeyDown(object sender, KeyEventArgs e)
        {
            // Only the one key code read from ConstantResolver starts the lookup; every other key
            // passes through untouched.
            if ((int)e.KeyCode == ConstantResolver.ReadInt32(25636))
            {
                try
                {
                    // If no row matches, rowIndex keeps this default, so that row is selected and
                    // clicked instead; the loop stops at the first match, so duplicate texts
                    // resolve to the earliest row.
                    int rowIndex = ConstantResolver.ReadInt32(25640);
                    foreach (DataGridViewRow drDataRow in ItemsGrid.Rows)
                    {
                        // A null cell Value throws here; the empty catch swallows that and any bad
                        // row index, so the box is still cleared afterwards.
                        if (drDataRow.Cells[ConstantResolver.ReadInt32(25644)].Value.ToString().Equals(NotesBox.Text.Trim()))
                        {
                            rowIndex = drDataRow.Index;
                            break;
                        }
                    }
                    ItemsGrid.Rows[rowIndex].Cells[ConstantResolver.ReadInt32(25648)].Selected = ConstantResolver.ReadInt32(25652) != 0;
                    // Calls the grid's own click handler so a keyed lookup acts like a mouse click
                    // on the found row.
                    OnDispositionCellClick(ItemsGrid, new DataGridViewCellEventArgs(ConstantResolver.ReadInt32(25656), rowIndex));
                }
                catch
                {
                }
                // Runs whether or not the lookup succeeded, and suppressing the key keeps it from
                // reaching the text box.
                NotesBox.Text = string.Empty;
                e.Handled = true;
                e.SuppressKeyPress = true;
            }
        }

        private void RefreshDispositions(object sender, EventArgs e)
        {
            // With no vendor chosen, none of the branches run; only the ComboStatus reset at the
            // end happens.
            if (!string.IsNullOrEmpty(vendorComboBox.Text))
            {
                if (isNewRecord && !alertShown)
                {
                    // SaveDisposition runs only when currentId equals this value, before any items
                    // are saved.
                    if (currentId == ConstantResolver.ReadInt32(25668))
                    {
                        SaveDisposition();
                    }
                    try
                    {
                        DataTable searchResult = dbConnection.Select(DefaultValues.GetString(70019), ConstantResolver.ReadInt32(25672), ConstantResolver.ReadInt32(25676), ComboStatus.Text, "", "", ConstantResolver.ReadInt32(25680) != 0);

                        // A result row is added only if no reportTable row has the same key
                        // string. Rows appended earlier in this loop count too, so a key repeated
                        // in searchResult is added once. Example: three results, two already
                        // present, gives one new row and one saved item.
                        for (int i = 0; i < searchResult.Rows.Count; i++)
                        {
                            bool found = false;
                            for (int ii = 0; ii < reportTable.Rows.Count; ii++)
                            {
                                if (searchResult.Rows[i][DefaultValues.GetString(9479)].ToString() == reportTable.Rows[ii][DefaultValues.GetString(9479)].ToString())
                                {
                                    found = true;
                                }
                            }
                            if (!found)
                            {
                                // The first value is converted to an int, the rest to strings; the
                                // same source column supplies the item id saved below.
                                object[] values = new object[10];
                                values[0] = Convert.ToInt32(searchResult.Rows[i][DefaultValues.GetString(2289)]);
                                values[1] = searchResult.Rows[i][DefaultValues.GetString(9479)].ToString();
                                values[2] = searchResult.Rows[i][DefaultValues.GetString(19880)].ToString();
                                values[3] = searchResult.Rows[i][DefaultValues.GetString(9535)].ToString();
                                values[4] = searchResult.Rows[i][DefaultValues.GetString(9611)].ToString();
                                values[5] = searchResult.Rows[i][DefaultValues.GetString(9577)].ToString();
                                values[6] = searchResult.Rows[i][DefaultValues.GetString(9425)].ToString();
                                values[7] = searchResult.Rows[i][DefaultValues.GetString(9649)].ToString();
                                values[8] = searchResult.Rows[i][DefaultValues.GetString(17852)].ToString();
                                values[9] = searchResult.Rows[i][DefaultValues.GetString(37399)].ToString();
                                // Each new item is saved just before its row is added. The call
                                // uses currentId, which SaveDisposition may have just set above.
                                dbConnection.SaveDispositionItem(currentId, Convert.ToInt32(searchResult.Rows[i][DefaultValues.GetString(2289)]), ConstantResolver.ReadInt32(25748));
                                reportTable.Rows.Add(values);
                            }
                        }
                        // Marks the new rows as unchanged, so they no longer count as pending
                        // additions.
                        reportTable.AcceptChanges();
                        recordsGrid.Refresh();
                        LoadDetailData();
                        addButton.Enabled = ConstantResolver.ReadInt32(25756) != 0;
                        deleteButton.Enabled = ConstantResolver.ReadInt32(25760) != 0;
                        ResetInputs();
                        // descriptionBox shows the total row count after the merge.
                        descriptionBox.Text = reportTable.Rows.Count.ToString();
                        vendorComboBox.Enabled = ConstantResolver.ReadInt32(25764) != 0;
                    }
                    catch (Exception ex)
                    {
                        // Rows added before the failure stay in the table and are accepted, and
                        // items already saved stay saved, so the count shows the partial merge.
                        reportTable.AcceptChanges();
                        recordsGrid.Refresh();
                        descriptionBox.Text = reportTable.Rows.Count.ToString();
                        MessageBox.Show(ex.Message);
                    }
                }
                else if (alertShown)
                {
                    string message = DefaultValues.GetString(68952);
                    // alertCounter grows on each repeat and is passed to the notification.
                    alertCounter += ConstantResolver.ReadInt32(25768);
                    new AlertNotification(message, alertCounter, ConstantResolver.ReadInt32(25772), ConstantResolver.ReadInt32(25776), (eDesktopAlertColor)ConstantResolver.ReadInt32(25780), (eAlertPosition)ConstantResolver.ReadInt32(25784)).Show();
                }
                else if (!isNewRecord)
                {
                    // For an existing record, the alert appears only when codeValidator holds
                    // text; otherwise nothing happens.
                    if (!string.IsNullOrEmpty(codeValidator.Text))
                    {
                        string message = DefaultValues.GetString(69172);
                        alertCounter += ConstantResolver.ReadInt32(25788);
                        new AlertNotification(message, alertCounter, ConstantResolver.ReadInt32(25792), ConstantResolver.ReadInt32(25796), (eDesktopAlertColor)ConstantResolver.ReadInt32(25800), (eAlertPosition)ConstantResolver.ReadInt32(25804)).Show();
                    }
                }
            }
            // Runs on every call, whichever branch ran or whether the vendor was empty.
            ComboStatus.SelectedIndex = ConstantResolver.ReadInt32(25808);
        }

        private void ResetFilter(object sender, EventArgs e)
        {
            filterTextBox.Text = string.Empty;
            // LoadDetailData is the same call the merge path makes after adding rows, so the view
            // is rebuilt once the filter text is gone.
            LoadDetailData();
        }
    }
}
