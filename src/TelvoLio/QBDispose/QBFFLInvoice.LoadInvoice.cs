/*
 * Builds an RTF summary from one row of invoiceLineTable, loads the current customer's rows into
 * invoiceTable2 and binds them to dateComboBox, and handles the product and ship-to selection
 * events. BuildReport appends each non-empty column value to a StringBuilder and writes the result
 * into messageBox. LoadInvoice replaces invoiceTable2 and then runs AddInvoiceRow and
 * UpdateInvoiceRow before binding. OnShipToChanged shares the suppressRefresh flag with itself, so
 * events raised while its dialog and LoadInvoice run are ignored.
 */
namespace TelvoLio.QBDispose
{
    using DevComponents.DotNetBar;
    using TelvoLio.Core;
    using TelvoLio.QBCustomer;
    using Singletons;
    using System;
    using System.Data;
    using System.Runtime.CompilerServices;
    using System.Text;
    using System.Windows.Forms;

    public partial class QBFFLInvoice : OfficeForm
    {
        /// <summary>
        /// Each block reads one named column from a row chosen by an IntConstants index and appends
        /// it only when its text is non-empty, so missing columns add nothing. The test and the
        /// append use different index keys, and these must resolve to the same row for the appended
        /// value to be the one tested.
        /// </summary>
        private void BuildReport()
        {
            StringBuilder sb = new StringBuilder();
            if (!SlotHolder013.IsEmpty(SlotHolder122.ToText(SingletonHolder100.GetValue(InstanceHolder026.GetItem(InstanceHolder113.GetRows(this.invoiceLineTable), IntConstants.GetIndex(21676)), StringResources.GetString(57664)))))
            {
                _ = InstanceHolder0492.Append(sb, InstanceHolder0112.Format(StringResources.GetString(59080), SlotHolder122.ToText(SingletonHolder100.GetValue(InstanceHolder026.GetItem(InstanceHolder113.GetRows(this.invoiceLineTable), IntConstants.GetIndex(21680)), StringResources.GetString(57664))), InstanceHolder0583.Get()));
            }
            if (!SlotHolder013.IsEmpty(SlotHolder122.ToText(SingletonHolder100.GetValue(InstanceHolder026.GetItem(InstanceHolder113.GetRows(this.invoiceLineTable), IntConstants.GetIndex(21684)), StringResources.GetString(58795)))))
            {
                // The amount text goes through SingletonHolder39.ParseAmount and is then formatted
                // with a provider taken from a new CurrencyFormatter, so the stored text is shown
                // in currency form.
                _ = InstanceHolder0492.Append(sb, InstanceHolder0112.Format(StringResources.GetString(59080), InstanceHolder1062.FormatCurrency(InstanceHolder053.GetProvider(CurrencyFormatter.Create()), SingletonHolder39.ParseAmount(SlotHolder122.ToText(SingletonHolder100.GetValue(InstanceHolder026.GetItem(InstanceHolder113.GetRows(this.invoiceLineTable), IntConstants.GetIndex(21688)), StringResources.GetString(58795))))), InstanceHolder0583.Get()));
            }
            if (!SlotHolder013.IsEmpty(SlotHolder122.ToText(SingletonHolder100.GetValue(InstanceHolder026.GetItem(InstanceHolder113.GetRows(this.invoiceLineTable), IntConstants.GetIndex(21692)), StringResources.GetString(59194)))))
            {
                // Unlike the blocks above, this one goes through InstanceHolder0082.Create with no
                // trailing InstanceHolder0583.Get() argument.
                _ = InstanceHolder0492.Append(sb, InstanceHolder0082.Create(StringResources.GetString(59093), InstanceHolder1062.FormatCurrency(InstanceHolder053.GetProvider(CurrencyFormatter.Create()), SingletonHolder39.ParseAmount(SlotHolder122.ToText(SingletonHolder100.GetValue(InstanceHolder026.GetItem(InstanceHolder113.GetRows(this.invoiceLineTable), IntConstants.GetIndex(21696)), StringResources.GetString(59194)))))));
            }
            if (!SlotHolder013.IsEmpty(SlotHolder122.ToText(SingletonHolder100.GetValue(InstanceHolder026.GetItem(InstanceHolder113.GetRows(this.invoiceLineTable), IntConstants.GetIndex(21700)), StringResources.GetString(59209)))))
            {
                _ = InstanceHolder0492.Append(sb, InstanceHolder0082.Create(StringResources.GetString(59104), SlotHolder122.ToText(SingletonHolder100.GetValue(InstanceHolder026.GetItem(InstanceHolder113.GetRows(this.invoiceLineTable), IntConstants.GetIndex(21704)), StringResources.GetString(59209)))));
            }
            if (!SlotHolder013.IsEmpty(SlotHolder122.ToText(SingletonHolder100.GetValue(InstanceHolder026.GetItem(InstanceHolder113.GetRows(this.invoiceLineTable), IntConstants.GetIndex(21708)), StringResources.GetString(59226)))))
            {
                // Short values are appended unchanged. Longer values take one of three paths:
                // below a second bound they are cut to a substring. Otherwise, if their leading
                // part differs from a resource string, they are rebuilt from that leading part
                // plus the remainder through a format string. Otherwise they are kept whole.
                if (InstanceHolder111.GetLength(SlotHolder122.ToText(SingletonHolder100.GetValue(InstanceHolder026.GetItem(InstanceHolder113.GetRows(this.invoiceLineTable), IntConstants.GetIndex(21712)), StringResources.GetString(59226)))) > IntConstants.GetIndex(21716))
                {
                    string name = string.Empty;
                    if (InstanceHolder111.GetLength(SlotHolder122.ToText(SingletonHolder100.GetValue(InstanceHolder026.GetItem(InstanceHolder113.GetRows(this.invoiceLineTable), IntConstants.GetIndex(21720)), StringResources.GetString(59226)))) < IntConstants.GetIndex(21724))
                    {
                        name = SingletonHolder57.Substring(SlotHolder122.ToText(SingletonHolder100.GetValue(InstanceHolder026.GetItem(InstanceHolder113.GetRows(this.invoiceLineTable), IntConstants.GetIndex(21728)), StringResources.GetString(59226))), IntConstants.GetIndex(21732), IntConstants.GetIndex(21736));
                    }
                    else if (!SingletonHolder54.AreEqual(SingletonHolder57.Substring(SlotHolder122.ToText(SingletonHolder100.GetValue(InstanceHolder026.GetItem(InstanceHolder113.GetRows(this.invoiceLineTable), IntConstants.GetIndex(21740)), StringResources.GetString(59226))), IntConstants.GetIndex(21744), IntConstants.GetIndex(21748)), StringResources.GetString(17111)))
                    {
                        name = InstanceHolder0112.Format(StringResources.GetString(54653), SingletonHolder57.Substring(SlotHolder122.ToText(SingletonHolder100.GetValue(InstanceHolder026.GetItem(InstanceHolder113.GetRows(this.invoiceLineTable), IntConstants.GetIndex(21752)), StringResources.GetString(59226))), IntConstants.GetIndex(21756), IntConstants.GetIndex(21760)), SlotHolder045.SubstringFrom(SlotHolder122.ToText(SingletonHolder100.GetValue(InstanceHolder026.GetItem(InstanceHolder113.GetRows(this.invoiceLineTable), IntConstants.GetIndex(21764)), StringResources.GetString(59226))), IntConstants.GetIndex(21768)));
                    }
                    else
                    {
                        name = SlotHolder122.ToText(SingletonHolder100.GetValue(InstanceHolder026.GetItem(InstanceHolder113.GetRows(this.invoiceLineTable), IntConstants.GetIndex(21772)), StringResources.GetString(59226)));
                    }
                    _ = InstanceHolder0492.Append(sb, name);
                }
                else
                {
                    _ = InstanceHolder0492.Append(sb, SlotHolder122.ToText(SingletonHolder100.GetValue(InstanceHolder026.GetItem(InstanceHolder113.GetRows(this.invoiceLineTable), IntConstants.GetIndex(21776)), StringResources.GetString(59226))));
                }
            }
            // If no column had text, sb is empty and messageBox receives empty text.
            InstanceHolder0543.SetRtf(this.messageBox, SlotHolder122.ToText(sb));
        }

        /// <summary>
        /// Must run before dateComboBox is used, because the combo's data source is this freshly
        /// queried table.
        /// </summary>
        private void LoadInvoice()
        {
            // The old table is released before the field is overwritten, so the previous instance
            // is not left holding its data.
            SingletonHolder05.Release(this.invoiceTable2);
            // The query is scoped by this.customerId, so invoiceTable2 holds only that customer's
            // rows.
            this.invoiceTable2 = InstanceHolder0723.Query(this.connection, StringResources.GetString(59247), IntConstants.GetIndex(21780), IntConstants.GetIndex(21784), this.customerId, string.Empty, string.Empty, IntConstants.GetIndex(21788) != 0);
            if (InstanceHolder0183.GetCount(InstanceHolder113.GetRows(this.invoiceTable2)) > IntConstants.GetIndex(21792))
            {
                if (SlotHolder013.IsEmpty(SlotHolder122.ToText(SingletonHolder100.GetValue(InstanceHolder026.GetItem(InstanceHolder113.GetRows(this.invoiceTable2), IntConstants.GetIndex(21796)), StringResources.GetString(59395)))))
                {
                    // A row whose key column is empty is removed, and the table's changes are then
                    // accepted, so it cannot appear as a combo entry.
                    InstanceHolder0072.RemoveAt(InstanceHolder113.GetRows(this.invoiceTable2), IntConstants.GetIndex(21800));
                    SingletonHolder1032.AcceptChanges(this.invoiceTable2);
                }
            }
            // Sorting is set before AddInvoiceRow and UpdateInvoiceRow, and binding comes only
            // after those two calls, so the combo sees the final rows.
            InstanceHolder127.SetSort(this.invoiceTable2, StringResources.GetString(59416));
            this.AddInvoiceRow(this.invoiceTable2);
            this.UpdateInvoiceRow(this.invoiceTable2);
            // The table is bound first, and the display settings and the two column bindings are
            // applied afterwards.
            SingletonHolder082.Bind(this.dateComboBox, this.invoiceTable2);
            SingletonHolder02.Apply(this.dateComboBox, StringResources.GetString(59483));
            InstanceHolder138.Apply(this.dateComboBox, StringResources.GetString(59556));
            SingletonHolder90.Apply(this.dateComboBox, IntConstants.GetIndex(21804));
            SingletonHolder1372.Apply(this.dateComboBox, IntConstants.GetIndex(21808));
            InstanceHolder040.Bind(this.dateComboBox, StringResources.GetString(59395));
            InstanceHolder0643.Bind(this.dateComboBox, StringResources.GetString(8811));
        }

        /// <summary>
        /// Although named for invoices, this handler looks up ProductTable by ProductCombo's
        /// selected value. It needs that lookup to return a row at the indexed position.
        /// </summary>
        private void OnInvoiceSelected(object sender, EventArgs e)
        {
            DataRow[] dataRowArray = InstanceHolder0522.Select2(this.ProductTable, InstanceHolder0082.Create(StringResources.GetString(58353), SlotHolder111.GetSelectedValue(this.ProductCombo)));
            this.balance = SlotHolder087.Parse(SingletonHolder100.GetValue(dataRowArray[IntConstants.GetIndex(21812)], StringResources.GetString(59132)));
            InstanceHolder0543.SetRtf(this.balanceLabel, InstanceHolder0082.Create(StringResources.GetString(59147), this.balance));
            // Totals are recalculated only after balance and balanceLabel have been updated, so
            // they use the new balance.
            this.RecalculateTotals();
        }

        private void OnShipToChanged(object sender, EventArgs e)
        {
            DataRow[] dataRowArray;
            // The flag is set while this handler's own dialog and reload run, which stops the
            // rebinding in LoadInvoice from re-entering here.
            if (this.suppressRefresh)
            {
                return;
            }
            dataRowArray = InstanceHolder0522.Select2(this.customerTable, InstanceHolder0082.Create(StringResources.GetString(58353), this.customerId));
            // The dialog opens only when the combo's value matches a resource string. Otherwise
            // the handler goes straight to ShowItemDetails.
            if (SingletonHolder005.Matches(InstanceHolder0802.GetValue(this.dateComboBox), StringResources.GetString(47161)))
            {
                this.suppressRefresh = IntConstants.GetIndex(21816) != 0;
                ShipToAddress shipToAddress = SlotHolder055.Create(this.customerId, this.invoiceTable2);
                try
                {
                    shipToAddress.customersName = SlotHolder122.ToText(SingletonHolder100.GetValue(dataRowArray[IntConstants.GetIndex(21820)], StringResources.GetString(58374)));
                    _ = InstanceHolder072.ShowDialog(shipToAddress);
                    // When the dialog is confirmed, invoiceTable2 is reloaded so it includes the
                    // new ship-to row, which is then selected by its qbShipToId. When it is
                    // cancelled, the combo's status is set instead.
                    if (!shipToAddress.canceled)
                    {
                        this.LoadInvoice();
                        SingletonHolder68.SetText(this.dateComboBox, shipToAddress.qbShipToId);
                    }
                    else
                    {
                        SlotHolder010.SetStatus(this.dateComboBox, IntConstants.GetIndex(21824));
                    }
                }
                finally
                {
                    // The dialog is released whether it closed normally or threw.
                    if (shipToAddress != null)
                    {
                        InstanceHolder124.Release(shipToAddress);
                    }
                }
                this.suppressRefresh = IntConstants.GetIndex(21828) != 0;
            }
            // This runs in both branches with whatever the combo now holds, so details follow the
            // reloaded selection after a confirmed dialog.
            this.ShowItemDetails(SlotHolder122.ToText(SlotHolder111.GetSelectedValue(this.dateComboBox)));
        }
    }
}
