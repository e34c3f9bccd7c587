/*
 * Event handlers that void, validate or delete the NICS transaction selected in dataGrid2. Each
 * handler reads the transaction number from the third cell of the first selected row. It then asks
 * dataAccess to change that record and shows a desktop alert: dark orange when a void or delete
 * succeeds, dark green when a validation succeeds, and dark red on failure. Most paths end with
 * RefreshGrids. The void handler also loads the record into the shared currentRecord field and,
 * when online, checks its NICS number before prompting.
 */
using System;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;
using TelvoLio.Models;

namespace TelvoLio.LEEP
{
    public partial class NICSFormFL : DevComponents.DotNetBar.OfficeForm
    {
        # region Check NICS Number values
        /// <summary>
        /// Voids the selected record after a Yes/No prompt whose default is No. Three paths lead to
        /// that prompt: online with a number that fails verification, online with one that passes,
        /// and offline. Only the first path marks currentRecord as Void, saves it and generates a
        /// PDF before calling VoidRecord. The other two call VoidRecord alone.
        /// </summary>
        private void OnSaveClicked(object sender, EventArgs e)
        {
            // Cells[2] holds the transaction number, and its value must convert to an int, e.g.
            // "1234" becomes 1234. Indexing SelectedRows[0] throws if no row is selected.
            var number = Convert.ToInt32(dataGrid2.Rows[dataGrid2.SelectedRows[0].Index].Cells[2].Value);

            // currentRecord is a field, so the record loaded here stays reachable by GeneratePdf
            // and other members after this handler returns.
            currentRecord = dataAccess.getByID(number);

            // Verification is attempted only when online. Offline, the code goes straight to the
            // void prompt.
            if (Functions.Authentication.IsOnline())
            {
                // Verification uses the NICSNumber stored on the loaded record, while the messages
                // show the number taken from the grid.
                if (!Functions.NICS.VerifyNICSNumber(currentRecord.NICSNumber))
                {
                    // The user sees this notice first and then the Yes/No prompt. Answering No
                    // leaves the stored record untouched and the grids unrefreshed.
                    MessageBox.Show(string.Format("No matching NICS Transaction #:  {0} found.", number));
                    var result = Functions.Alert.ShowMessageBox(string.Concat(dataGrid2.Rows[dataGrid2.SelectedRows[0].Index].Cells[2].Value, " - Would you like to void this record?").Trim(),
                                                                    "NICS Message",
                                                                    System.Windows.Forms.MessageBoxButtons.YesNo,
                                                                    System.Windows.Forms.MessageBoxIcon.Question,
                                                                    System.Windows.Forms.MessageBoxDefaultButton.Button2);
                    if (result == DialogResult.Yes)
                    {
                        // Status is set and saved through Update before GeneratePdf, so the PDF is
                        // made from a record already marked Void. VoidRecord then runs as a
                        // separate call, and its result alone decides which alert is shown.
                        currentRecord.Status = "Void";
                        dataAccess.Update(currentRecord);
                        GeneratePdf();
                        if (dataAccess.VoidRecord(number))
                        {
                            // alertCounter is incremented before every alert and passed to
                            // CreateDesktopAlert, so each alert receives a new value.
                            alertCounter++;
                            Functions.Alert.CreateDesktopAlert("NICS Transaction #: " + number + " Was Voided Successfully. ",
                                          alertCounter, 5, 0,
                                          eDesktopAlertColor.DarkOrange,
                                          eAlertPosition.BottomRight).Show();
                        }
                        else
                        {
                            alertCounter++;
                            Functions.Alert.CreateDesktopAlert("NICS Transaction #: " + number + " Could Not Be Voided. ",
                                          alertCounter, 5, 0,
                                          eDesktopAlertColor.DarkRed,
                                          eAlertPosition.BottomRight).Show();
                        }
                        // The grids are refreshed whether or not voiding succeeded.
                        RefreshGrids();
                        return;
                    }
                }
                else if (Functions.Alert.ShowMessageBox(string.Concat(dataGrid2.Rows[dataGrid2.SelectedRows[0].Index].Cells[2].Value, " - Would you like to void this record?").Trim(),
                                                                "NICS Message",
                                                                System.Windows.Forms.MessageBoxButtons.YesNo,
                                                                System.Windows.Forms.MessageBoxIcon.Question,
                                                                System.Windows.Forms.MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    // The number verified here, so no status change or PDF is made; only
                    // VoidRecord runs.
                    if (dataAccess.VoidRecord(number))
                    {
                        alertCounter++;
                        Functions.Alert.CreateDesktopAlert("NICS Transaction #: " + number + " Was Voided Successfully. ",
                                      alertCounter, 5, 0,
                                      eDesktopAlertColor.DarkOrange,
                                      eAlertPosition.BottomRight).Show();
                    }
                    else
                    {
                        alertCounter++;
                        Functions.Alert.CreateDesktopAlert("NICS Transaction #: " + number + " Could Not Be Voided. ",
                                      alertCounter, 5, 0,
                                      eDesktopAlertColor.DarkRed,
                                      eAlertPosition.BottomRight).Show();
                    }
                    RefreshGrids();
                    return;
                }
            }
            else if (Functions.Alert.ShowMessageBox(string.Concat(dataGrid2.Rows[dataGrid2.SelectedRows[0].Index].Cells[2].Value, " - Would you like to void this record?").Trim(),
                                                            "NICS Message",
                                                            System.Windows.Forms.MessageBoxButtons.YesNo,
                                                            System.Windows.Forms.MessageBoxIcon.Question,
                                                            System.Windows.Forms.MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                // Offline, the record is voided without any NICS verification.
                if (dataAccess.VoidRecord(number))
                {
                    alertCounter++;
                    Functions.Alert.CreateDesktopAlert("NICS Transaction #: " + number + " Was Voided Successfully. ",
                                  alertCounter, 5, 0,
                                  eDesktopAlertColor.DarkOrange,
                                  eAlertPosition.BottomRight).Show();
                }
                else
                {
                    alertCounter++;
                    Functions.Alert.CreateDesktopAlert("NICS Transaction #: " + number + " Could Not Be Voided. ",
                                  alertCounter, 5, 0,
                                  eDesktopAlertColor.DarkRed,
                                  eAlertPosition.BottomRight).Show();
                }
                RefreshGrids();
            }
        }

        /// <summary>
        /// Marks the selected transaction Validated with the current time through SetStatus. A
        /// false return produces the red failure alert.
        /// </summary>
        private void OnValidateClicked(object sender, EventArgs e)
        {
            var number = Convert.ToInt32(dataGrid2.Rows[dataGrid2.SelectedRows[0].Index].Cells[2].Value);

            // This call differs from the delete call only in its second argument (0 here, 1 there)
            // and its status text.
            if (dataAccess.SetStatus(number, 0, "Validated", DateTime.Now))
            {
                alertCounter++;
                Functions.Alert.CreateDesktopAlert("NICS Transaction #: " + number + " Was Validated Successfully. ",
                              alertCounter, 5, 0,
                              eDesktopAlertColor.DarkGreen,
                              eAlertPosition.BottomRight).Show();
            }
            else
            {
                alertCounter++;
                Functions.Alert.CreateDesktopAlert("NICS Transaction #: " + number + " Could Not Be Validated. ",
                              alertCounter, 5, 0,
                              eDesktopAlertColor.DarkRed,
                              eAlertPosition.BottomRight).Show();
            }
            RefreshGrids();
        }

        /// <summary>
        /// Deletes through SetStatus rather than a separate delete call, passing 1, an empty status
        /// text and the current time.
        /// </summary>
        private void OnDeleteClicked(object sender, EventArgs e)
        {
            var number = Convert.ToInt32(dataGrid2.Rows[dataGrid2.SelectedRows[0].Index].Cells[2].Value);

            if (dataAccess.SetStatus(number, 1, "", DateTime.Now))
            {
                alertCounter++;
                Functions.Alert.CreateDesktopAlert("NICS Transaction #: " + number + " Was Deleted Successfully. ",
                              alertCounter, 5, 0,
                              eDesktopAlertColor.DarkOrange,
                              eAlertPosition.BottomRight).Show();
            }
            else
            {
                alertCounter++;
                Functions.Alert.CreateDesktopAlert("NICS Transaction #: " + number + " Could Not Be Deleted. ",
                              alertCounter, 5, 0,
                              eDesktopAlertColor.DarkRed,
                              eAlertPosition.BottomRight).Show();
            }
            // The grids are refreshed on both outcomes so they reflect whatever the store now
            // holds.
            RefreshGrids();
        }
        # endregion
    }
}
