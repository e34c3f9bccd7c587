/*
 * Saves a new customer to QuickBooks on a BackgroundWorker and reports the outcome on the form.
 * WorkerDoWork calls SaveCustomer unless cancellation is already pending. SaveCustomer writes
 * customerRow through recordIdReader, stamps the returned ID into that row and appends it to
 * qbCustomersDT. When hasShipToAddress is set, it then saves customerRow2 the same way. It sets
 * qbCustomerAdded, which WorkerCompleted and ShowSaveAlerts read to either show a pass alert and
 * close the form, or show a fail alert and reveal statusLabel.
 */
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace TelvoLio.QBCustomer
{
    public partial class AddQBInvCustomer : OfficeForm
    {
        //________________________________________________________________________________________________________________________________
        private void AddNewCustomerRow(DataTable customerTable)
        {
            // NewRow only builds a detached row with the table's schema. InsertAt puts it at index
            // 0, and AcceptChanges then sets every row to Unchanged, so the blank row is not
            // tracked as an added row.
            DataRow newRow = customerTable.NewRow();
            customerTable.Rows.InsertAt(newRow, 0);
            customerTable.AcceptChanges();
        }
        //________________________________________________________________________________________________________________________________
        void WorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // The outcome comes only from qbCustomerAdded, which SaveCustomer sets during DoWork.
            // e.Cancelled and e.Error are not read.
            if (qbCustomerAdded)
            {
                string msg = "The Customer <a><b>" + customerName + "</b></a> was Successfully Added to" + Environment.NewLine + "QuickBooks Database - " + Helper.qbCommon.CompanyName();
                // alertCounter is increased by PassFail.Pass, and the updated total is passed to
                // AlertText together with the same PassFail value.
                alertCounter = alertCounter + PassFail.Pass;
                DesktopAlert.Show(Helper.cMsg.AlertText(msg, alertCounter, PassFail.Pass, 8, eDesktopAlertColor.Default, eAlertPosition.BottomRight));
                // The form closes only on success. On failure it stays open with statusLabel
                // visible.
                Functions.CloseForm(this);
            }
            else
            {
                statusLabel.Visible = true;
                string msg = "The Customer <a><b>" + customerName + "</b></a> wasn't Added to " + Environment.NewLine + "the QuickBooks Database - " + Helper.qbCommon.CompanyName();
                alertCounter = alertCounter + PassFail.Fail;
                DesktopAlert.Show(Helper.cMsg.AlertText(msg, alertCounter, PassFail.Fail, 8, eDesktopAlertColor.Default, eAlertPosition.BottomRight));
            }
        }
        //________________________________________________________________________________________________________________________________
        void WorkerDoWork(object sender, DoWorkEventArgs e)
        {
            // Because of the as-cast, a sender that is not a BackgroundWorker yields null, and the
            // next line then throws NullReferenceException.
            BackgroundWorker qbConnect = sender as BackgroundWorker;
            // Cancellation is checked once, before saving. Once SaveCustomer starts, it runs to
            // the end.
            if (qbConnect.CancellationPending)
            {
                e.Cancel = true;
            }
            else
            {
                SaveCustomer();
            }
        }
        //________________________________________________________________________________________________________________________________
        void WorkerProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Only a reported percentage exactly equal to Common.ProgressBar shows the label. Any
            // other value is ignored.
            if (e.ProgressPercentage == Common.ProgressBar)
            {
                statusLabel.Visible = true;
            }
        }
        //________________________________________________________________________________________________________________________________
        void SaveCustomer()
        {
            // The assignment inside the condition stores SaveRow's result in qbCustomerID. A null
            // or empty result counts as a failed save and skips every step below.
            if (!string.IsNullOrEmpty(qbCustomerID = recordIdReader.SaveRow(customerRow)))
            {
                Helper.cDataTable.SortDataTable(qbCustomersDT, qbCommon.CompanyName);
                // The new ID is written into customerRow before the row goes to
                // qbBook_AddOtherCompanyCodeRow, so that call receives the saved ID.
                Helper.cDataRow.AddField(customerRow, qbCustomer.CustomerID, qbCustomerID);
                Helper.Import.qbBook_AddOtherCompanyCodeRow(customerDataAdapter, customerRow);
                Helper.cDataRow.AddField(customerRow, qbCommon.CompanyName, customerName);
                // Inserting at Rows.Count appends the row at the end. AcceptChanges then marks it
                // Unchanged, so it is not reported as a pending addition.
                qbCustomersDT.Rows.InsertAt(customerRow, qbCustomersDT.Rows.Count);
                qbCustomersDT.AcceptChanges();
                // skipCustomerSave only suppresses the company-customer link. The QuickBooks save
                // and the local table insert have already happened by this point.
                if (!skipCustomerSave)
                {
                    Helper.Import.qbBook_AddCompanyCustomerRow(customerConnection,
                                                               customerName,
                                                               qbCustomerID,
                                                               lastDisplayName);
                }
                // Both flags are set before the ship-to save. qbShipToAddressID is never checked,
                // so an empty ship-to result still reports success.
                newqbCustomer = true;
                qbCustomerAdded = true;
                if (hasShipToAddress)
                {
                    // Before the ship-to row is saved, the parent customer's new ID is stored in
                    // its CompanyName field.
                    Helper.cDataRow.AddField(customerRow2, qbCommon.CompanyName, qbCustomerID);
                    Helper.cDataTable.SortDataTable(shipToTable, qbCompanyProfile.CompanyCode);
                    qbShipToAddressID = recordIdReader.SaveRow(customerRow2);
                    // After the save, the ID returned for the ship-to row replaces that row's
                    // CustomerID value.
                    Helper.cDataRow.AddField(customerRow2, qbCustomer.CustomerID, qbShipToAddressID);
                    Helper.Import.qbBook_AddOtherCompanyCodeRow(customerDataAdapter,
                                                                customerRow2);
                }
            }
            else
            {
                qbCustomerAdded = false;
            }
        }
        //________________________________________________________________________________________________________________________________
        void ShowSaveAlerts()
        {
            // Same branches and effects as WorkerCompleted, including the alertCounter update and
            // the close on success, so a change to one message or counter rule needs the same
            // change in the other.
            if (qbCustomerAdded)
            {
                string msg = "The Customer <a><b>" + customerName + "</b></a> was Successfully Added to" + Environment.NewLine + "QuickBooks Database - " + Helper.qbCommon.CompanyName();
                alertCounter = alertCounter + PassFail.Pass;
                DesktopAlert.Show(Helper.cMsg.AlertText(msg, alertCounter, PassFail.Pass, 8, eDesktopAlertColor.Default, eAlertPosition.BottomRight));
                Functions.CloseForm(this);
            }
            else
            {
                statusLabel.Visible = true;
                string msg = "The Customer <a><b>" + customerName + "</b></a> wasn't Added to " + Environment.NewLine + "the QuickBooks Database - " + Helper.qbCommon.CompanyName();
                alertCounter = alertCounter + PassFail.Fail;
                DesktopAlert.Show(Helper.cMsg.AlertText(msg, alertCounter, PassFail.Fail, 8, eDesktopAlertColor.Default, eAlertPosition.BottomRight));
            }
        }
        //________________________________________________________________________________________________________________________________
        DataRow CreateShipToRow()
        {
            // The new table and newCustomerRow are filled from customerRow2, and the method
            // returns newCustomerRow.
            DataTable customerTable = new DataTable();
            // Every column is a string except qbCount, which is bool.
            Helper.cDataColumn.ColumnType(customerTable.Columns, qbCommon.CompanyName, typeof(string));
            Helper.cDataColumn.ColumnType(customerTable.Columns, qbCustomer.CustomerID, typeof(string));
            Helper.cDataColumn.ColumnType(customerTable.Columns, qbCustomer.HomeAddress, typeof(string));
            Helper.cDataColumn.ColumnType(customerTable.Columns, qbCustomer.HomeCity, typeof(string));
            Helper.cDataColumn.ColumnType(customerTable.Columns, qbCustomer.HomeState, typeof(string));
            Helper.cDataColumn.ColumnType(customerTable.Columns, qbCustomer.HomeZip, typeof(string));
            Helper.cDataColumn.ColumnType(customerTable.Columns, qbCustomer.HomeAddress2, typeof(string));
            Helper.cDataColumn.ColumnType(customerTable.Columns, qbCustomer.HomeAddress3, typeof(string));
            Helper.cDataColumn.ColumnType(customerTable.Columns, qbCustomer.HomeCountry, typeof(string));
            Helper.cDataColumn.ColumnType(customerTable.Columns, qbCustomer.Phone, typeof(string));
            Helper.cDataColumn.ColumnType(customerTable.Columns, qbCustomer.Fax, typeof(string));
            Helper.cDataColumn.ColumnType(customerTable.Columns, qbCustomer.Email, typeof(string));
            Helper.cDataColumn.ColumnType(customerTable.Columns, qbCustomer.Contact, typeof(string));
            Helper.cDataColumn.ColumnType(customerTable.Columns, qbCustomer.qbCount, typeof(bool));
            Helper.cDataTable.SortDataTable(customerTable, qbCompanyProfile.CompanyCode);
            // The row is never added to customerTable, so the caller receives a detached row whose
            // schema comes from that table.
            DataRow newCustomerRow = customerTable.NewRow();
            Helper.cDataRow.AddField(newCustomerRow, qbCommon.CompanyName, customerRow2[qbCommon.CompanyName].ToString());
            Helper.cDataRow.AddField(newCustomerRow, qbCustomer.CustomerID, customerRow2[qbCustomer.CustomerID].ToString());
            // Company-profile address fields of customerRow2 map onto the customer Home columns.
            // Email and Contact exist in the schema but are not filled here.
            Helper.cDataRow.AddField(newCustomerRow, qbCustomer.HomeAddress, customerRow2[qbCompanyProfile.Address].ToString());
            Helper.cDataRow.AddField(newCustomerRow, qbCustomer.HomeCity, customerRow2[qbCompanyProfile.City].ToString());
            Helper.cDataRow.AddField(newCustomerRow, qbCustomer.HomeState, customerRow2[qbCompanyProfile.State].ToString());
            Helper.cDataRow.AddField(newCustomerRow, qbCustomer.HomeZip, customerRow2[qbCompanyProfile.Zip].ToString());
            Helper.cDataRow.AddField(newCustomerRow, qbCustomer.HomeAddress2, customerRow2[qbCompanyProfile.Address2].ToString());
            Helper.cDataRow.AddField(newCustomerRow, qbCustomer.HomeAddress3, customerRow2[qbCompanyProfile.Address3].ToString());
            Helper.cDataRow.AddField(newCustomerRow, qbCustomer.HomeCountry, customerRow2[qbCompanyProfile.Country].ToString());
            Helper.cDataRow.AddField(newCustomerRow, qbCustomer.Phone, customerRow2[qbCompanyProfile.Phone].ToString());
            Helper.cDataRow.AddField(newCustomerRow, qbCustomer.Fax, customerRow2[qbCompanyProfile.Fax].ToString());
            Helper.cDataRow.AddField(newCustomerRow, qbCustomer.qbCount, customerRow2[qbCompanyProfile.qbCount].ToString());
            return newCustomerRow;
        }
        //________________________________________________________________________________________________________________________________
        private void UpdateButtonState(object sender, EventArgs e)
        {
            // The OK button is shown only while the combo has a selection, and is hidden again
            // when the selection is cleared.
            okButton.Visible = comboCustomer.SelectedItem != null;
        }
    }
}
