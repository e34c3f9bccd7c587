/*
 * Matches each source invoice row against the item lines in invoiceLineTable, and asks the user to
 * add or map an item whenever no match is found. MapInvoiceItems reads either firearmsTable
 * directly or each table from BuildInvoiceDataSet. It hands each row's description and value to
 * FindMatchingItem and falls back to ShowAddItemDialog. Rows with no description raise a desktop
 * alert instead. Matches and dialog results both go to UpdateLineAmounts with currentRowId, and
 * the addItemQuit flag carries a quit choice from the dialog back to the loop.
 */
using Singletons;
using Dapper;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using TelvoLio.QBItem;
using NCalc;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.CData.QuickBooks;
using System.Data.OleDb;
using System.Linq;
using System.Windows.Forms;

namespace TelvoLio.QBDispose
{
    public partial class QBSalesInvoice : OfficeForm
    {
        /// <summary>
        /// Set by ShowAddItemDialog when the user quits the dialog. MapInvoiceItems clears it on
        /// entry and checks it after each dialog in the table loop to stop the walk.
        /// </summary>
        private bool addItemQuit;

        private void MapInvoiceItems()
        {
            // Cleared first so that a quit from an earlier run does not stop this run at the first
            // unmatched row.
            this.addItemQuit = false;
            // The row count of firearmsTable picks the path: one branch reads firearmsTable alone,
            // the other walks every table built by BuildInvoiceDataSet.
            if (InstanceHolder0183.GetCount(InstanceHolder113.GetRows(firearmsTable)) == IntConstants.GetIndex(26584))
            {
                this.currentInvoiceRow = IntConstants.GetIndex(26588);
                // A row is matched only when its description field has text; otherwise the else
                // branch reports it with an alert.
                if (!SlotHolder013.IsEmpty(SlotHolder122.ToText(SingletonHolder100.GetValue(InstanceHolder026.GetRow(InstanceHolder113.GetRows(firearmsTable), IntConstants.GetIndex(26592)), StringResources.GetString(41975)))))
                {
                    // FindMatchingItem updates the line itself on a match, so only an unmatched
                    // row reaches the dialog. Unlike the loop below, this branch neither checks
                    // addItemQuit nor advances currentRowId.
                    if (!FindMatchingItem(SlotHolder122.ToText(SingletonHolder100.GetValue(InstanceHolder026.GetRow(InstanceHolder113.GetRows(firearmsTable), IntConstants.GetIndex(26596)), StringResources.GetString(41975))), SlotHolder122.ToText(SingletonHolder100.GetValue(InstanceHolder026.GetRow(InstanceHolder113.GetRows(firearmsTable), IntConstants.GetIndex(26600)), StringResources.GetString(59815)))))
                    {
                        this.ShowAddItemDialog(InstanceHolder026.GetRow(InstanceHolder113.GetRows(firearmsTable), IntConstants.GetIndex(26604)));
                    }
                }
                else
                {
                    // The alert text joins a fixed message, the row's value field, a separator
                    // from InstanceHolder0583 and a third field of the same row.
                    string text = SlotHolder079.Concat(StringResources.GetString(59840), SlotHolder122.ToText(SingletonHolder100.GetValue(InstanceHolder026.GetRow(InstanceHolder113.GetRows(firearmsTable), IntConstants.GetIndex(26608)), StringResources.GetString(59815))), InstanceHolder0583.Get(), SlotHolder122.ToText(SingletonHolder100.GetValue(InstanceHolder026.GetRow(InstanceHolder113.GetRows(firearmsTable), IntConstants.GetIndex(26612)), StringResources.GetString(25882))));
                    // pendingAlerts grows with each alert and is passed to CreateAlert, so
                    // successive alerts receive different counts.
                    this.pendingAlerts += IntConstants.GetIndex(26616);
                    InstanceHolder0563.Show(InstanceHolder0453.CreateAlert(text, this.pendingAlerts, IntConstants.GetIndex(26620), IntConstants.GetIndex(26624), (eDesktopAlertColor)IntConstants.GetIndex(26628), (eAlertPosition)IntConstants.GetIndex(26632)));
                }
            }
            else
            {
                // Each table contributes one source row, read through InstanceHolder026.GetRow at
                // a fixed index, and the same row is reused for every field below.
                IEnumerator enumerator = InstanceHolder1362.GetEnumerator(InstanceHolder0742.GetTables(BuildInvoiceDataSet()));
                try
                {
                    while (InstanceHolder135.MoveNext(enumerator))
                    {
                        DataTable dataTable = (DataTable)InstanceHolder0253.GetCurrent(enumerator);
                        // currentInvoiceRow holds the row count of the table being processed.
                        this.currentInvoiceRow = InstanceHolder0183.GetCount(InstanceHolder113.GetRows(dataTable));
                        if (!SlotHolder013.IsEmpty(SlotHolder122.ToText(SingletonHolder100.GetValue(InstanceHolder026.GetRow(InstanceHolder113.GetRows(dataTable), IntConstants.GetIndex(26636)), StringResources.GetString(41975)))))
                        {
                            if (!FindMatchingItem(SlotHolder122.ToText(SingletonHolder100.GetValue(InstanceHolder026.GetRow(InstanceHolder113.GetRows(dataTable), IntConstants.GetIndex(26640)), StringResources.GetString(41975))), SlotHolder122.ToText(SingletonHolder100.GetValue(InstanceHolder026.GetRow(InstanceHolder113.GetRows(dataTable), IntConstants.GetIndex(26644)), StringResources.GetString(59815)))))
                            {
                                this.ShowAddItemDialog(InstanceHolder026.GetRow(InstanceHolder113.GetRows(dataTable), IntConstants.GetIndex(26648)));
                                // A quit from the dialog ends the whole walk. The break skips the
                                // currentRowId step below, and the finally block still disposes
                                // the enumerator.
                                if (this.addItemQuit)
                                {
                                    break;
                                }
                            }
                            // currentRowId advances once per described row, whether it was matched
                            // directly or through the dialog. Rows that only raised an alert leave
                            // it unchanged.
                            this.currentRowId += IntConstants.GetIndex(26652);
                        }
                        else
                        {
                            string text2 = SlotHolder079.Concat(StringResources.GetString(59840), SlotHolder122.ToText(SingletonHolder100.GetValue(InstanceHolder026.GetRow(InstanceHolder113.GetRows(dataTable), IntConstants.GetIndex(26656)), StringResources.GetString(59815))), InstanceHolder0583.Get(), SlotHolder122.ToText(SingletonHolder100.GetValue(InstanceHolder026.GetRow(InstanceHolder113.GetRows(dataTable), IntConstants.GetIndex(26660)), StringResources.GetString(25882))));
                            this.pendingAlerts += IntConstants.GetIndex(26664);
                            InstanceHolder0563.Show(InstanceHolder0453.CreateAlert(text2, this.pendingAlerts, IntConstants.GetIndex(26668), IntConstants.GetIndex(26672), (eDesktopAlertColor)IntConstants.GetIndex(26676), (eAlertPosition)IntConstants.GetIndex(26680)));
                        }
                    }
                }
                finally
                {
                    // The non-generic IEnumerator is disposed only if the concrete enumerator
                    // implements IDisposable.
                    IDisposable disposable = enumerator as IDisposable;
                    if (disposable != null)
                    {
                        InstanceHolder124.Dispose(disposable);
                    }
                }
            }
            // firearmsTable is disposed after either path, then the grid is refreshed to show the
            // amounts written during the walk.
            SingletonHolder05.Dispose(firearmsTable);
            InstanceHolder0763.Refresh(invoiceGrid);
        }

        /// <summary>
        /// Looks for an invoice line, first by a stored item id and otherwise by a filter built
        /// from the description. On success it writes the line amounts and saves a mapping for the
        /// description. The caller treats a false return as unmatched and opens the add-item
        /// dialog.
        /// </summary>
        private bool FindMatchingItem(string itemDescription, string lineValue)
        {
            bool result = IntConstants.GetIndex(26684) != 0;
            DataRow[] array;
            // An id found through dbConnection allows an exact-id filter. Without one, the
            // description is formatted together with SingletonHolder31.Get() into a second filter.
            string itemId = InstanceHolder115.LookupItemId(dbConnection, itemDescription);
            if (!SlotHolder013.IsEmpty(itemId))
            {
                array = InstanceHolder0522.Select2(invoiceLineTable, InstanceHolder0082.Create(StringResources.GetString(58353), itemId));
            }
            else
            {
                array = InstanceHolder0522.Select2(invoiceLineTable, InstanceHolder0112.Format(StringResources.GetString(54576), SingletonHolder31.Get(), itemDescription));
            }
            if (array.Length != 0)
            {
                // Which column supplies the mapped value depends on whether
                // SingletonHolder31.Get() matches a fixed string.
                string mappedValue = SingletonHolder005.Matches(SingletonHolder31.Get(), StringResources.GetString(16791)) ? SlotHolder122.ToText(SingletonHolder100.GetValue(array[IntConstants.GetIndex(26692)], StringResources.GetString(16791))) : SlotHolder122.ToText(SingletonHolder100.GetValue(array[IntConstants.GetIndex(26688)], StringResources.GetString(23981)));
                this.UpdateLineAmounts(this.currentRowId, array[IntConstants.GetIndex(26696)], lineValue);
                // The mapping stores the description, a column of the matched line and the mapped
                // value through dbConnection, the same connection the id lookup reads.
                SingletonHolder1042.SaveMapping(dbConnection, itemDescription, SlotHolder122.ToText(SingletonHolder100.GetValue(array[IntConstants.GetIndex(26700)], StringResources.GetString(8811))), mappedValue);
                result = (IntConstants.GetIndex(26704) != 0);
            }
            return result;
        }

        /// <summary>
        /// Opens the add-item dialog for an unmatched row and applies its outcome. A quit closes
        /// this form and signals MapInvoiceItems to stop. A mapping to an existing item updates
        /// amounts from the line found by that item's id. In any other case, the row the dialog
        /// supplies in ItemDR is used.
        /// </summary>
        private void ShowAddItemDialog(DataRow invoiceRow)
        {
            AddQBItem addQBItem = InstanceHolder052.Create(invoiceRow);
            try
            {
                // The dialog result is not read; the outcome comes from the dialog's quit and
                // Mapped fields.
                DialogResult dialogResult = InstanceHolder072.ShowDialog(addQBItem);
                if (addQBItem.quit)
                {
                    this.genInvoice = (IntConstants.GetIndex(26708) != 0);
                    this.addItemQuit = true;
                    // The form closes before the return, and the finally block still disposes the
                    // dialog.
                    SlotHolder074.Close(this);
                    return;
                }
                if (addQBItem.Mapped)
                {
                    // The line is looked up by the dialog's chosen item id with the same filter
                    // FindMatchingItem uses for a stored id.
                    DataRow[] array = InstanceHolder0522.Select2(this.invoiceLineTable, InstanceHolder0082.Create(StringResources.GetString(58353), addQBItem.qbItemID));
                    this.UpdateLineAmounts(this.currentRowId, array[IntConstants.GetIndex(26712)], SlotHolder122.ToText(SingletonHolder100.GetValue(invoiceRow, StringResources.GetString(59815))));
                    return;
                }
                this.UpdateLineAmounts(this.currentRowId, addQBItem.ItemDR, SlotHolder122.ToText(SingletonHolder100.GetValue(invoiceRow, StringResources.GetString(59815))));
            }
            finally
            {
                if (addQBItem != null)
                {
                    InstanceHolder124.Dispose(addQBItem);
                }
            }
        }

        /// <summary>
        /// Shows the add-item dialog and then replaces invoiceLineTable with a fresh query through
        /// dbConnection2, so that LoadInvoiceLines, called with the dialog's qbItemSku, reads the
        /// re-queried lines.
        /// </summary>
        private void AddItemAndReloadLines(DataRow invoiceRow)
        {
            AddQBItem addQBItem = InstanceHolder052.Create(invoiceRow);
            try
            {
                InstanceHolder072.ShowDialog(addQBItem);
                // The old table is disposed before the field is reassigned to the new query
                // result.
                SingletonHolder05.Dispose(invoiceLineTable);
                invoiceLineTable = InstanceHolder0723.Query(dbConnection2, InstanceHolder0082.Create(StringResources.GetString(57192), SingletonHolder31.Get()), IntConstants.GetIndex(26716), IntConstants.GetIndex(26720), string.Empty, string.Empty, string.Empty, IntConstants.GetIndex(26724) != 0);
                this.LoadInvoiceLines(this.currentRowId, addQBItem.qbItemSku);
            }
            finally
            {
                if (addQBItem != null)
                {
                    InstanceHolder124.Dispose(addQBItem);
                }
            }
        }
    }
}
