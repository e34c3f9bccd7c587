/*
 * Collects a new ship-to location for one customer, saves it through the QuickBooks gateway and
 * then stores a backup row in the database. On load it scans the Move_Name values in the caller's
 * table to pick the next location number, which is used both for the default location name and for
 * the numbered QuickBooks column names. Save reads the controls on the UI thread into two rows and
 * passes them to the background worker. The worker saves the QuickBooks row first, so that the id
 * it returns can be written onto the backup row before the upsert. On success the backup row is
 * appended to the caller's table.
 */
using DevComponents.DotNetBar;
using Singletons;
using System;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Windows.Forms;

namespace TelvoLio.QBCustomer;

public partial class ShipToAddress : OfficeForm {
    private QuickBooksGateway gateway = new();

    private DBConnect conn = new("qb");
    private DataTable shiptoDt;
    private string shipToIdRef;
    /// <summary>
    /// Starts true, so closing through Cancel leaves it true; Save clears it, and a failed save
    /// sets it back to true.
    /// </summary>
    public bool canceled;
    public string qbShipToId;
    public string customersName;
    /// <summary>
    /// Next location number, set by genDataLoad; it must be computed before the default name or the
    /// QuickBooks column names are built.
    /// </summary>
    private int maxAddrToLoad;

    public ShipToAddress(string customerid, DataTable shipToDT) {
        // This call is required by the designer.
        InitializeComponent();

        canceled = true;
        qbShipToId = string.Empty;
        customersName = string.Empty;
        shipToIdRef = customerid;
        shiptoDt = shipToDT;

        // Fixes the designer size as the upper limit, so the form can't be enlarged beyond it.
        MaximumSize = Size;
    }

    private void ShipToAddress_Load(object sender, EventArgs e) {
        // The shorter height hides the progress row until the worker reports that it has started.
        Height = 349;
        genDataLoad();
        textBoxAddressName.Text = string.Format("Move {0}", maxAddrToLoad);
        // customersName is empty unless the caller assigns it before the form loads.
        Text = string.Format("Create New Location For: {0}", customersName);
    }

    private void Save_Click(object sender, EventArgs e) {
        canceled = false;
        // The IsBusy guard stops a second click from starting the worker again, but canceled is
        // cleared either way.
        if (!workerThread.IsBusy) {
            // Lets backup the data to QB
            shiptoDt.TableName = "CustomerShipTo";
            // NewRow only creates a row with the table's schema; it is added to the table on
            // successful completion.
            var backupRow = shiptoDt.NewRow();
            backupRow["CustomerId"] = shipToIdRef;
            backupRow["Name"] = customersName;
            backupRow["Move_Name"] = TitleCase(textBoxAddressName.Text.ToString());
            backupRow["Move_Address"] = TitleCase(textBoxAddressStreet.Text.ToString());
            backupRow["Move_Address2"] = TitleCase(textBoxAddressStreet2.Text.ToString());
            backupRow["Move_Address3"] = TitleCase(textBoxAddressStreet3.Text.ToString());
            backupRow["Move_City"] = TitleCase(textBoxAddressCity.Text.ToString());
            backupRow["Move_State"] = textBoxAddressState.Text.ToUpper();
            backupRow["Move_Zip"] = textBoxAddressZip.Text.ToString();
            backupRow["Move_Country"] = textBoxAddressCountry.Text.ToString();
            backupRow["Move_Note"] = textBoxAddressNote.Text.ToString();
            backupRow["Backup"] = checkBoxBackup.Checked;
            workerThread.RunWorkerAsync(new DataRow[] { backupRow, BuildQuickBooksRow() });
        }
    }

    private void Cancel_Click(object sender, EventArgs e) {
        Close();
    }

    private void genDataLoad() {
        var locatorLoop = 0;
        while (locatorLoop < shiptoDt.Rows.Count) {
            if (locatorLoop > 0) {
                try {
                    // Row 0 is skipped, and each later row whose Move_Name parses after "Move " is
                    // removed overwrites the value. Rows that don't parse are ignored. For
                    // example, rows "Home", "Move 2", "Move 3" give 3, then 4.
                    maxAddrToLoad = Convert.ToInt32(shiptoDt.Rows[locatorLoop]["Move_Name"].ToString().Replace("Move ", ""));
                }
                catch { }
            }

            locatorLoop += 1;
        }

        // With an empty or single-row table nothing is parsed, so the result is 1.
        maxAddrToLoad += 1;
    }

    private static string TitleCase(string value) {
        // Lowercasing first matters because ToTitleCase leaves all-caps words alone: "MAIN ST"
        // becomes "Main St".
        return CultureInfo.CurrentCulture.TextInfo.ToTitleCase(value.ToLower());
    }

    private DataRow BuildQuickBooksRow() {
        // Column names carry the location number, e.g. 4 gives "ShipTo4_Name".
        var nameColumn = string.Format("ShipTo{0}_Name", maxAddrToLoad);
        var addr1Column = string.Format("ShipTo{0}_Addr1", maxAddrToLoad);
        var addr2Column = string.Format("ShipTo{0}_Addr2", maxAddrToLoad);
        var addr3Column = string.Format("ShipTo{0}_Addr3", maxAddrToLoad);
        var cityColumn = string.Format("ShipTo{0}_City", maxAddrToLoad);
        var stateColumn = string.Format("ShipTo{0}_State", maxAddrToLoad);
        var zipColumn = string.Format("ShipTo{0}_PostalCode", maxAddrToLoad);
        var countryColumn = string.Format("ShipTo{0}_Country", maxAddrToLoad);
        var noteColumn = string.Format("ShipTo{0}_Note", maxAddrToLoad);
        var backupColumn = string.Format("ShipTo{0}_Backup", maxAddrToLoad);

        var table = new DataTable();
        table.Columns.Add("CustomerId", typeof(string));
        table.Columns.Add("Name", typeof(string));
        table.Columns.Add(nameColumn, typeof(string));
        table.Columns.Add(addr1Column, typeof(string));
        table.Columns.Add(addr2Column, typeof(string));
        table.Columns.Add(addr3Column, typeof(string));
        table.Columns.Add(cityColumn, typeof(string));
        table.Columns.Add(stateColumn, typeof(string));
        table.Columns.Add(zipColumn, typeof(string));
        table.Columns.Add(countryColumn, typeof(string));
        table.Columns.Add(noteColumn, typeof(string));
        table.Columns.Add(backupColumn, typeof(bool));
        table.TableName = "CustomerShipTo";

        var row = table.NewRow();
        row["CustomerId"] = shipToIdRef;
        row["Name"] = customersName;
        row[nameColumn] = TitleCase(textBoxAddressName.Text.ToString());
        row[addr1Column] = TitleCase(textBoxAddressStreet.Text.ToString());
        row[addr2Column] = TitleCase(textBoxAddressStreet2.Text.ToString());
        row[addr3Column] = TitleCase(textBoxAddressStreet3.Text.ToString());
        row[cityColumn] = TitleCase(textBoxAddressCity.Text.ToString());
        row[stateColumn] = textBoxAddressState.Text.ToUpper();
        row[zipColumn] = textBoxAddressZip.Text.ToString();
        row[countryColumn] = textBoxAddressCountry.Text.ToString();
        row[noteColumn] = textBoxAddressNote.Text.ToString();
        row[backupColumn] = checkBoxBackup.Checked;
        return row;
    }

    // Bacground worker to setup backup entry
    private void WorkerThread_DoWork(object sender, DoWorkEventArgs e) {
        // Runs off the UI thread; the rows it saves were built from the controls before it started.
        var worker = sender as BackgroundWorker;
        // Progress 0 raises ProgressChanged on the UI thread, which enlarges the form and starts
        // the spinner.
        worker.ReportProgress(0);

        var rows = (DataRow[])e.Argument;
        var backupRow = rows[0];

        // If this throws, the upsert is skipped and the exception reaches RunWorkerCompleted as
        // e.Error.
        qbShipToId = gateway.SaveRow(rows[1]);

        backupRow["QBShipToId"] = qbShipToId;

        conn.upSertQBShipTo(backupRow);
        e.Result = backupRow;
    }

    // On Progress change for worker thread
    private void WorkerThread_ProgressChanged(object sender, ProgressChangedEventArgs e) {
        // Only progress 0 is ever reported.
        if (e.ProgressPercentage == 0) {
            Height = 399;
            circularProgress.IsRunning = true;
        }
    }

    // Lets send the form back to the main one since we are all done
    private void WorkerThread_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e) {
        if (e.Error != null) {
            canceled = true;
            MessageBox.Show(e.Error.Message);
        }
        else {
            // Inserting at Count appends the row; AcceptChanges then marks the table's rows
            // unchanged.
            shiptoDt.Rows.InsertAt((DataRow)e.Result, shiptoDt.Rows.Count);

            shiptoDt.AcceptChanges();
        }
        // Both success and failure close the form; canceled tells them apart.
        Close();
    }

    // Help requested
    private void ShipToAddress_HelpRequested(object sender, HelpEventArgs e) {
        Picture.TaxAbbr(this);
    }
}
