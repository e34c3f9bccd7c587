/*
 * Builds the billing-address text shown for a chosen invoice. It also runs a pass over the loaded
 * invoices that syncs each one through SyncItem and falls back to HandleAddItem when SyncItem
 * returns false. ProcessInvoices handles a one-row invoiceTable directly; otherwise it walks the
 * tables from BuildInvoiceData and sets multiplier to each group's row count before syncing. Rows
 * with no in-QB id raise a desktop alert instead, and each alert takes the next alertCounter
 * value. addItemQuit is cleared at the start of each pass, and once set it ends the grouped loop
 * before changes are accepted.
 */
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using System;
using System.Data;
using System.Text;

namespace TelvoLio.QBDispose
{

    public partial class QBFFLInvoice : OfficeForm
    {
        // Set by HandleAddItem when the user quits the add-item dialog and this form is closed.
        private bool addItemQuit;

        /// <summary>
        /// Fills messageBox with the billing address of the invoice whose in-QB id matches, or
        /// clears it when the id is null or empty. Blank address fields are skipped, so no empty
        /// line or stray prefix appears for them.
        /// </summary>
        private void ShowItemDetails(string QBFFLInvoiceId)
        {
            if (!string.IsNullOrEmpty(QBFFLInvoiceId))
            {
                // Only the first matching row of invoiceTable2 is read, so the id must match at
                // least one row; an empty result makes dataRowArray[0] throw.
                DataRow[] dataRowArray = this.invoiceTable2.Select(string.Concat(Resource2.QBFFLInvoiceInQBIdEquals, QBFFLInvoiceId));
                StringBuilder stringBuilder = new StringBuilder();
                if (!string.IsNullOrEmpty(dataRowArray[0][Resource2.QBFFLInvoiceBillAddr_Addr1].ToString()))
                {
                    stringBuilder.Append(string.Concat(Resource2.LB, dataRowArray[0][Resource2.QBFFLInvoiceBillAddr_Addr1].ToString(), Environment.NewLine));
                }
                if (!string.IsNullOrEmpty(dataRowArray[0][Resource2.QBFFLInvoiceBillAddr_Addr2].ToString()))
                {
                    stringBuilder.Append(string.Concat(Resource2.LB, dataRowArray[0][Resource2.QBFFLInvoiceBillAddr_Addr2].ToString(), Environment.NewLine));
                }
                if (!string.IsNullOrEmpty(dataRowArray[0][Resource2.QBFFLInvoiceBillAddr_Addr3].ToString()))
                {
                    stringBuilder.Append(string.Concat(Resource2.LB, dataRowArray[0][Resource2.QBFFLInvoiceBillAddr_Addr3].ToString(), Environment.NewLine));
                }
                if (!string.IsNullOrEmpty(dataRowArray[0][Resource2.QBFFLInvoiceBillAddr_Addr4].ToString()))
                {
                    stringBuilder.Append(string.Concat(Resource2.LB, dataRowArray[0][Resource2.QBFFLInvoiceBillAddr_Addr4].ToString(), Environment.NewLine));
                }
                if (!string.IsNullOrEmpty(dataRowArray[0][Resource2.QBFFLInvoiceBillAddr_Addr5].ToString()))
                {
                    stringBuilder.Append(string.Concat(Resource2.LB, dataRowArray[0][Resource2.QBFFLInvoiceBillAddr_Addr5].ToString(), Environment.NewLine));
                }
                // City, state and postal code are appended with no newlines, so they share the
                // final row; for example, city X, state Y and code Z give s+X, then StatePrefix+Y,
                // then Separator+Z.
                if (!string.IsNullOrEmpty(dataRowArray[0][Resource2.QBFFLInvoiceBillAddr_City].ToString()))
                {
                    stringBuilder.Append(string.Concat(Resource2.s, dataRowArray[0][Resource2.QBFFLInvoiceBillAddr_City].ToString()));
                }
                if (!string.IsNullOrEmpty(dataRowArray[0][Resource2.QBFFLInvoiceBillAddr_State].ToString()))
                {
                    stringBuilder.Append(string.Concat(Resource2.StatePrefix, dataRowArray[0][Resource2.QBFFLInvoiceBillAddr_State].ToString()));
                }
                if (!string.IsNullOrEmpty(dataRowArray[0][Resource2.QBFFLInvoiceBillAddr_PostalCode].ToString()))
                {
                    stringBuilder.Append(string.Concat(Resource2.Separator, dataRowArray[0][Resource2.QBFFLInvoiceBillAddr_PostalCode].ToString()));
                }
                this.messageBox.Text = (stringBuilder.ToString());
                return;
            }
            this.messageBox.Text = (string.Empty);
        }

        /// <summary>
        /// Syncs the loaded invoices and then commits the table and redraws the grid, unless the
        /// user quit from the add-item dialog.
        /// </summary>
        private void ProcessInvoices()
        {
            this.addItemQuit = false;
            // A single invoice skips grouping, so the multiplier is 1 and currentRowIndex is left
            // unchanged.
            if (this.invoiceTable.Rows.Count == 1)
            {
                this.multiplier = 1;
                if (!string.IsNullOrEmpty(this.invoiceTable.Rows[0][Resource2.QBFFLInvoiceInQBId].ToString()))
                {
                    if (!this.SyncItem(this.invoiceTable.Rows[0][Resource2.QBFFLInvoiceInQBId].ToString(), this.invoiceTable.Rows[0][Resource2.InvoiceNumber].ToString()))
                    {
                        this.HandleAddItem(this.invoiceTable.Rows[0]);
                    }
                }
                else
                {
                    // An invoice with no in-QB id is not synced; the alert shows its number and,
                    // on the next line, the customer name.
                    string message = string.Concat(Resource2.QBFFLInvoiceMANUALLYNOMATCH, this.invoiceTable.Rows[0][Resource2.InvoiceNumber].ToString(), Environment.NewLine, this.invoiceTable.Rows[0][Resource2.QBFFLCustomerName].ToString());
                    this.alertCounter += 1;
                    Util.SearchButtonEvent(message, this.alertCounter, 0, 120, eDesktopAlertColor.Green, eAlertPosition.BottomRight).Show();
                }
            }
            else
            {
                // Each table is one group, and only its first row is synced; for example, a group
                // of three rows sets multiplier to 3. Every table must hold at least one row for
                // Rows[0] to work.
                foreach (DataTable dTable in this.BuildInvoiceData().Tables)
                {
                    this.multiplier = dTable.Rows.Count;
                    if (!string.IsNullOrEmpty(dTable.Rows[0][Resource2.QBFFLInvoiceInQBId].ToString()))
                    {
                        if (!this.SyncItem(dTable.Rows[0][Resource2.QBFFLInvoiceInQBId].ToString(), dTable.Rows[0][Resource2.InvoiceNumber].ToString()))
                        {
                            this.HandleAddItem(dTable.Rows[0]);
                            if (this.addItemQuit)
                            {
                                // Returning here skips AcceptChanges and the grid refresh for this
                                // pass.
                                return;
                            }
                        }
                        // currentRowIndex advances only for groups that have an id, whether they
                        // were synced or added.
                        this.currentRowIndex += 1;
                    }
                    else
                    {
                        string message = string.Concat(Resource2.QBFFLInvoiceMANUALLYNOMATCH, dTable.Rows[0][Resource2.InvoiceNumber].ToString(), Environment.NewLine, dTable.Rows[0][Resource2.QBFFLCustomerName].ToString());
                        this.alertCounter += 1;
                        Util.SearchButtonEvent(message, this.alertCounter, 0, 120, eDesktopAlertColor.Green, eAlertPosition.BottomRight).Show();
                    }
                }
            }
            // Marks every row change made during the pass as accepted, then redraws the grid to
            // show it.
            this.invoiceTable.AcceptChanges();
            this.invoiceGrid.Refresh();
        }
    }
}
