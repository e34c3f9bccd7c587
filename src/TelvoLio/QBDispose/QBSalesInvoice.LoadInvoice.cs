/*
 * Loads the currently selected customer's details into the invoice form and refreshes the
 * dependent controls. LoadInvoice looks up customerId in customerTable and fills memoBox from up
 * to eight non-empty fields of the matching row. It then sets the invoice, amount, due date and
 * terms controls, and calls LoadLineItems to rebuild and rebind salesInvoiceTable to itemCombo.
 * OnInvoiceChanged repeats the amount lookup in itemTable for a new invoiceCombo value and then
 * recalculates totals. Both methods share totalAmount, and LoadInvoice expects customerId,
 * customerTable and itemTable to be set before it runs.
 */
using DevComponents.DotNetBar;
using Singletons;
using System;
using System.Data;
using System.Text;

namespace TelvoLio.QBDispose
{
    public partial class QBSalesInvoice : OfficeForm
    {
        /// <summary>
        /// When rebindCustomers is true, comboBoxCustomer is first bound to null and then to
        /// customerTable, followed by two further Bind calls with resource strings.
        /// </summary>
        private void LoadInvoice(bool rebindCustomers = false)
        {
            // The same three handlers given to Bind here are passed to Register near the end, so
            // every control update in this method happens between those two groups of calls.
            InstanceHolder1392.Bind(invoiceCombo, new EventHandler(OnInvoiceChanged));
            InstanceHolder1392.Bind(itemCombo, new EventHandler(ShipToComboSelectionChanged));
            InstanceHolder1392.Bind(comboBoxCustomer, new EventHandler(OnCustomerSelectionChanged));
            if (rebindCustomers)
            {
                SingletonHolder082.Bind(comboBoxCustomer, null);
                SingletonHolder082.Bind(comboBoxCustomer, customerTable);
                InstanceHolder040.Bind(comboBoxCustomer, StringResources.GetString(56673));
                InstanceHolder0643.Bind(comboBoxCustomer, StringResources.GetString(8811));
            }
            // The lookup may match nothing; with zero rows the whole block below is skipped, and
            // only handler registration and the invoiceDate step run.
            DataRow[] source = InstanceHolder0522.Select2(customerTable, InstanceHolder0082.Create(StringResources.GetString(58353), customerId));

            // Local helper that captures source and reads one column, named by a resource string,
            // from an indexed row of source, converting the value to text.
            string Field(int index, int column)
            {
                return SlotHolder122.ToText(SingletonHolder100.GetValue(source[IntConstants.GetIndex(index)], StringResources.GetString(column)));
            }

            if (source.Length != 0)
            {
                SingletonHolder68.SetText(comboBoxCustomer, customerId);
                StringBuilder stringBuilder = SlotHolder008.Create();
                // Each of the eight blocks appends only when its field is non-empty, so a customer
                // with all fields empty gives memoBox empty text.
                if (!SlotHolder013.IsEmpty(Field(26372, 58374)))
                {
                    InstanceHolder0492.Append(stringBuilder, InstanceHolder0112.Format(StringResources.GetString(59080), Field(26376, 58374), InstanceHolder0583.Get()));
                }
                if (!SlotHolder013.IsEmpty(Field(26380, 58399)))
                {
                    InstanceHolder0492.Append(stringBuilder, InstanceHolder0112.Format(StringResources.GetString(59080), Field(26384, 58399), InstanceHolder0583.Get()));
                }
                if (!SlotHolder013.IsEmpty(Field(26388, 58424)))
                {
                    InstanceHolder0492.Append(stringBuilder, InstanceHolder0112.Format(StringResources.GetString(59080), Field(26392, 58424), InstanceHolder0583.Get()));
                }
                if (!SlotHolder013.IsEmpty(Field(26396, 58449)))
                {
                    InstanceHolder0492.Append(stringBuilder, InstanceHolder0112.Format(StringResources.GetString(59080), Field(26400, 58449), InstanceHolder0583.Get()));
                }
                if (!SlotHolder013.IsEmpty(Field(26404, 58474)))
                {
                    InstanceHolder0492.Append(stringBuilder, InstanceHolder0112.Format(StringResources.GetString(59080), Field(26408, 58474), InstanceHolder0583.Get()));
                }
                if (!SlotHolder013.IsEmpty(Field(26412, 58499)))
                {
                    // These two fields are combined with Create, while the other six pass a third
                    // argument from InstanceHolder0583.Get() to Format.
                    InstanceHolder0492.Append(stringBuilder, InstanceHolder0082.Create(StringResources.GetString(59093), Field(26416, 58499)));
                }
                if (!SlotHolder013.IsEmpty(Field(26420, 58522)))
                {
                    InstanceHolder0492.Append(stringBuilder, InstanceHolder0082.Create(StringResources.GetString(59104), Field(26424, 58522)));
                }
                if (!SlotHolder013.IsEmpty(Field(26428, 58547)))
                {
                    InstanceHolder0492.Append(stringBuilder, InstanceHolder0112.Format(StringResources.GetString(57689), Field(26432, 58547), InstanceHolder0583.Get()));
                }
                InstanceHolder0543.SetRtf(memoBox, SlotHolder122.ToText(stringBuilder));
                // If itemTable has no matching row, the indexing throws, and Parse can also throw.
                // The catch sets a status on invoiceCombo and the load continues. Any later step
                // inside the try, such as setting dueDateCombo, is skipped.
                try
                {
                    SingletonHolder68.SetText(invoiceCombo, Field(26436, 59113));
                    DataRow[] array = InstanceHolder0522.Select2(itemTable, InstanceHolder0082.Create(StringResources.GetString(58353), Field(26440, 59113)));
                    totalAmount = SlotHolder087.Parse(SingletonHolder100.GetValue(array[IntConstants.GetIndex(26444)], StringResources.GetString(59132)));
                    InstanceHolder0543.SetRtf(paymentLabel, InstanceHolder0082.Create(StringResources.GetString(59147), totalAmount));
                    SingletonHolder68.SetText(dueDateCombo, Field(26448, 59160));
                }
                catch
                {
                    SlotHolder010.SetStatus(invoiceCombo, IntConstants.GetIndex(26452));
                }
                // termsCombo is set only when this guarding field is non-empty.
                if (!SlotHolder013.IsEmpty(Field(26456, 58618)))
                {
                    SingletonHolder68.SetText(termsCombo, Field(26460, 59179));
                }
                // Line items are rebuilt only when a customer row was found.
                LoadLineItems();
                SlotHolder010.SetStatus(itemCombo, IntConstants.GetIndex(26464));
            }
            InstanceHolder006.Register(invoiceCombo, new EventHandler(OnInvoiceChanged));
            InstanceHolder006.Register(itemCombo, new EventHandler(ShipToComboSelectionChanged));
            InstanceHolder006.Register(comboBoxCustomer, new EventHandler(OnCustomerSelectionChanged));
            // This step runs after the handlers are registered, whether or not a customer row was
            // found.
            if (!SlotHolder013.IsEmpty(invoiceDate))
            {
                SingletonHolder68.SetText(itemCombo, invoiceDate);
            }
        }

        private void LoadLineItems()
        {
            // The previous table is released before the reference is replaced by a fresh query
            // result.
            SingletonHolder05.Release(salesInvoiceTable);
            salesInvoiceTable = InstanceHolder0723.Query(dbConnection2, StringResources.GetString(59247), IntConstants.GetIndex(26468), IntConstants.GetIndex(26472), customerId, "", "", IntConstants.GetIndex(26476) != 0);
            // When the row count exceeds the threshold and the indexed row has an empty value in
            // this column, that row is removed. AcceptChanges then commits the table so the
            // removal is not left pending.
            if (InstanceHolder0183.Count(InstanceHolder113.GetRows(salesInvoiceTable)) > IntConstants.GetIndex(26480))
            {
                if (SlotHolder013.IsEmpty(SlotHolder122.ToText(SingletonHolder100.GetValue(InstanceHolder026.GetItem(InstanceHolder113.GetRows(salesInvoiceTable), IntConstants.GetIndex(26484)), StringResources.GetString(16791)))))
                {
                    InstanceHolder0072.RemoveAt(InstanceHolder113.GetRows(salesInvoiceTable), IntConstants.GetIndex(26488));
                    SingletonHolder1032.AcceptChanges(salesInvoiceTable);
                }
            }
            // The Apply step runs before the two extra rows are appended to the table.
            InstanceHolder127.Apply(salesInvoiceTable, StringResources.GetString(59416));
            AppendDataRow(salesInvoiceTable);
            AppendAdjustedRow(salesInvoiceTable);
            // itemCombo is bound only after salesInvoiceTable is fully built, including the
            // appended rows.
            SingletonHolder082.Bind(itemCombo, salesInvoiceTable);
            SingletonHolder02.Apply(itemCombo, StringResources.GetString(59483));
            InstanceHolder138.Apply(itemCombo, StringResources.GetString(59556));
            SingletonHolder90.Apply(itemCombo, IntConstants.GetIndex(26492));
            SingletonHolder1372.Apply(itemCombo, IntConstants.GetIndex(26496));
            InstanceHolder040.Bind(itemCombo, StringResources.GetString(59395));
            InstanceHolder0643.Bind(itemCombo, StringResources.GetString(8811));
        }

        /// <summary>
        /// This handler has no catch, so an exception from the lookup or from Parse leaves both
        /// paymentLabel and CalculateTotals untouched.
        /// </summary>
        private void OnInvoiceChanged(object sender, EventArgs e)
        {
            DataRow[] rows = InstanceHolder0522.Select2(itemTable, InstanceHolder0082.Create(StringResources.GetString(58353), SlotHolder111.GetValue(invoiceCombo)));
            totalAmount = SlotHolder087.Parse(SingletonHolder100.GetValue(rows[IntConstants.GetIndex(26500)], StringResources.GetString(59132)));
            InstanceHolder0543.SetRtf(paymentLabel, InstanceHolder0082.Create(StringResources.GetString(59147), totalAmount));
            CalculateTotals();
        }
    }
}
