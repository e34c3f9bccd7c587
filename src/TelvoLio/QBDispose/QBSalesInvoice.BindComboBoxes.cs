/*
 * Prepares a sales invoice form's data. BuildInvoiceStrings derives the documentNumber and
 * configKey fields from the current customer. BindComboBoxes attaches each combo box and grid
 * column to its backing table. GetSelectedLinesText turns the rows of invoiceGrid into one text
 * block. The two grid event handlers run the same sequence: set the grid's enabled state, call
 * BuildSalesInvoice only while pendingTag is empty, then run qbWorker.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using Singletons;

namespace TelvoLio.QBDispose
{
    public partial class QBSalesInvoice : OfficeForm
    {
        /// <summary>
        /// Both strings come from the same customer record. customerName takes one of two formats,
        /// and that choice feeds both documentNumber and configKey, so changing it changes both.
        /// </summary>
        private void BuildInvoiceStrings()
        {
            // When the SlotHolder014 value of customer is not empty, it goes into the format
            // string along with the SingletonHolder049 value; otherwise only the
            // SingletonHolder049 value is used.
            string customerName = !SlotHolder013.IsEmpty(SlotHolder014.Read(customer))
                ? InstanceHolder0112.Format(StringResources.GetString(58951), SingletonHolder049.Read(customer), SlotHolder014.Read(customer))
                : InstanceHolder0082.Create(StringResources.GetString(57689), SingletonHolder049.Read(customer));

            // operatorCode is empty when the customer's InstanceHolder101 value matches the
            // resource string; otherwise it is a slice of that value whose bounds come from two
            // IntConstants entries.
            string operatorCode = SingletonHolder005.Matches(InstanceHolder101.Read(customer), StringResources.GetString(62246))
                ? string.Empty
                : SingletonHolder057.Cut(InstanceHolder101.Read(customer), IntConstants.GetIndex(26084), IntConstants.GetIndex(26088));

            // documentNumber combines three parts in the order the format resource expects. Two of
            // them are customerName and the SingletonHolder058 value, each passed through
            // SingletonHolder39.Transform and then looked up against data read from the
            // CurrencyFormatter instance. The third is operatorCode.
            documentNumber = SlotHolder079.Compose(StringResources.GetString(56696),
                InstanceHolder1062.Lookup(InstanceHolder053.Read(CurrencyFormatter.GetInstance()), SingletonHolder39.Transform(customerName)),
                InstanceHolder1062.Lookup(InstanceHolder053.Read(CurrencyFormatter.GetInstance()), SingletonHolder39.Transform(SingletonHolder058.Read(customer))),
                operatorCode);

            // Unlike documentNumber, configKey passes its values through without Transform or
            // Lookup.
            configKey = SlotHolder079.Compose(StringResources.GetString(62253), SingletonHolder058.Read(customer), InstanceHolder101.Read(customer), customerName);
        }

        /// <summary>
        /// Each combo box is wired with the same three steps: bind a table, then apply two resource
        /// strings through InstanceHolder040 and InstanceHolder0643. New combos should follow the
        /// same order.
        /// </summary>
        private void BindComboBoxes()
        {
            SingletonHolder082.Bind(comboBoxCustomer, customerTable);
            InstanceHolder040.Bind(comboBoxCustomer, StringResources.GetString(56673));
            InstanceHolder0643.Bind(comboBoxCustomer, StringResources.GetString(8811));

            SingletonHolder082.Bind(billToCombo, contactTable);
            InstanceHolder040.Bind(billToCombo, StringResources.GetString(16791));
            InstanceHolder0643.Bind(billToCombo, StringResources.GetString(8811));

            SingletonHolder082.Bind(comboBoxSalesperson, adjustmentTable);
            InstanceHolder040.Bind(comboBoxSalesperson, StringResources.GetString(16791));
            InstanceHolder0643.Bind(comboBoxSalesperson, StringResources.GetString(8811));
            // The salesperson and class combos get their initial text only after their table is
            // bound.
            SingletonHolder68.SetText(comboBoxSalesperson, InstanceHolder1023.Get());

            SingletonHolder082.Bind(termsCombo, receiptTable);
            InstanceHolder040.Bind(termsCombo, StringResources.GetString(16791));
            InstanceHolder0643.Bind(termsCombo, StringResources.GetString(8811));
            // termsCombo, itemComboBox and contactCombo also receive a status value from
            // IntConstants after binding.
            SlotHolder010.SetStatus(termsCombo, IntConstants.GetIndex(26092));

            SingletonHolder082.Bind(classCombo, classTable);
            InstanceHolder040.Bind(classCombo, StringResources.GetString(36470));
            InstanceHolder0643.Bind(classCombo, StringResources.GetString(8811));
            SingletonHolder68.SetText(classCombo, SlotHolder037.Get());
            // The class value from SlotHolder037 is also passed to SingletonHolder71.Apply
            // together with a resource string, apart from any control.
            SingletonHolder71.Apply(StringResources.GetString(57689), SlotHolder037.Get());

            // Both date controls start from the same InstanceHolder105 value.
            SlotHolder047.SetValue(invoiceDateInput, InstanceHolder105.Get());
            SlotHolder047.SetValue(dueDatePicker, InstanceHolder105.Get());

            SingletonHolder082.Bind(itemComboBox, returnTable);
            InstanceHolder040.Bind(itemComboBox, StringResources.GetString(16791));
            InstanceHolder0643.Bind(itemComboBox, StringResources.GetString(8811));
            SlotHolder010.SetStatus(itemComboBox, IntConstants.GetIndex(26096));

            SingletonHolder082.Bind(invoiceCombo, itemTable);
            InstanceHolder040.Bind(invoiceCombo, StringResources.GetString(16791));
            InstanceHolder0643.Bind(invoiceCombo, StringResources.GetString(8811));

            // The item column's list is filled only when invoiceLineTable has more rows than the
            // IntConstants threshold. Otherwise the column keeps whatever text and items it
            // already had.
            if (InstanceHolder0183.Count(InstanceHolder113.Rows(invoiceLineTable)) > IntConstants.GetIndex(26100))
            {
                SingletonHolder1112.SetText(itemColumn, StringResources.GetString(57696));

                // The start index and step both come from IntConstants. Each row's value under the
                // SingletonHolder31 key is converted to text, and empty results are skipped, so
                // blank entries do not reach the column's item list.
                for (int i = IntConstants.GetIndex(26104); i < InstanceHolder0183.Count(InstanceHolder113.Rows(invoiceLineTable)); i += IntConstants.GetIndex(26108))
                {
                    if (!SlotHolder013.IsEmpty(SlotHolder122.ToText(SingletonHolder100.GetValue(InstanceHolder026.At(InstanceHolder113.Rows(invoiceLineTable), i), SingletonHolder31.Get()))))
                    {
                        ColumnIndexFinder.Add(SlotHolder018.Items(itemColumn), SlotHolder122.ToText(SingletonHolder100.GetValue(InstanceHolder026.At(InstanceHolder113.Rows(invoiceLineTable), i), SingletonHolder31.Get())));
                    }
                }
            }

            // accountColumn is bound like the combo boxes but through its own set of binder calls.
            // Its table, itemTable2, is also the source for feeTable below.
            SingletonHolder1112.SetText(accountColumn, StringResources.GetString(57711));
            SingletonHolder1252.Bind(accountColumn, itemTable2);
            SingletonHolder106.Bind(accountColumn, StringResources.GetString(16791));
            SlotHolder019.Bind(accountColumn, StringResources.GetString(8811));

            SingletonHolder082.Bind(contactCombo, paymentTable);
            InstanceHolder040.Bind(contactCombo, StringResources.GetString(16791));
            InstanceHolder0643.Bind(contactCombo, StringResources.GetString(8811));
            SlotHolder010.SetStatus(contactCombo, IntConstants.GetIndex(26112));

            // feeTable must be assigned from itemTable2 before dueDateCombo is bound to it.
            // Without this line the combo would be bound to whatever feeTable held before.
            feeTable = SingletonHolder61.Copy(itemTable2);
            SingletonHolder082.Bind(dueDateCombo, feeTable);
            InstanceHolder040.Bind(dueDateCombo, StringResources.GetString(16791));
            InstanceHolder0643.Bind(dueDateCombo, StringResources.GetString(8811));
        }

        /// <summary>
        /// The grid's enabled state is set from an IntConstants comparison before any work starts.
        /// BuildSalesInvoice runs only while pendingTag is empty, and qbWorker is then run with a
        /// second flag. OnInvoiceGridRefresh repeats these steps with its own constants.
        /// </summary>
        private void OnInvoiceGridChanged(object sender, EventArgs e)
        {
            SingletonHolder120.SetEnabled(invoiceGrid, IntConstants.GetIndex(26116) != 0);
            if (SlotHolder013.IsEmpty(pendingTag))
            {
                BuildSalesInvoice();
            }
            InstanceHolder071.Run(qbWorker, IntConstants.GetIndex(26120) != 0);
        }

        private void OnInvoiceGridRefresh(object sender, EventArgs e)
        {
            SingletonHolder120.SetEnabled(invoiceGrid, IntConstants.GetIndex(26124) != 0);
            if (SlotHolder013.IsEmpty(pendingTag))
            {
                BuildSalesInvoice();
            }
            InstanceHolder071.Run(qbWorker, IntConstants.GetIndex(26128) != 0);
        }

        /// <summary>
        /// Starts from a header resource plus the separator from InstanceHolder0583. It then
        /// appends one formatted line for each grid row whose cell named by resource 57696 has
        /// non-empty text.
        /// </summary>
        private string GetSelectedLinesText()
        {
            string text = InstanceHolder1113.Concat(StringResources.GetString(57726), InstanceHolder0583.Get());
            // The enumerator is walked by hand and, in the finally block, disposed when it
            // implements IDisposable. This matches the cleanup a foreach loop performs, including
            // when a row throws.
            IEnumerator iterator = InstanceHolder0142.GetEnumerator(SingletonHolder1292.Rows(invoiceGrid));
            try
            {
                while (InstanceHolder135.MoveNext(iterator))
                {
                    DataGridViewRow row = (DataGridViewRow)InstanceHolder0253.Current(iterator);
                    string description;
                    // When the cell named by resource 57763 holds a value, description joins the
                    // text of the 57845 cell, the separator and that value. Otherwise description
                    // is just the 57845 cell's text.
                    if (SingletonHolder068.Value(SingletonHolder13.Cell(SingletonHolder018.Cells(row), StringResources.GetString(57763))) != null)
                    {
                        description = SlotHolder079.Compose(StringResources.GetString(57796),
                            SlotHolder122.ToText(SingletonHolder068.Value(SingletonHolder13.Cell(SingletonHolder018.Cells(row), StringResources.GetString(57845)))),
                            InstanceHolder0583.Get(),
                            SlotHolder122.ToText(SingletonHolder068.Value(SingletonHolder13.Cell(SingletonHolder018.Cells(row), StringResources.GetString(57763)))));
                    }
                    else
                    {
                        description = SlotHolder122.ToText(SingletonHolder068.Value(SingletonHolder13.Cell(SingletonHolder018.Cells(row), StringResources.GetString(57845))));
                    }

                    if (!SlotHolder013.IsEmpty(SlotHolder122.ToText(SingletonHolder068.Value(SingletonHolder13.Cell(SingletonHolder018.Cells(row), StringResources.GetString(57696))))))
                    {
                        string lineFormat = StringResources.GetString(57876);
                        // The array length and every slot index come from IntConstants, so they
                        // must stay in step with the placeholders in the lineFormat resource. Two
                        // cell values go in unconverted, while the others are text.
                        object[] values = new object[IntConstants.GetIndex(26132)];
                        values[IntConstants.GetIndex(26136)] = SlotHolder122.ToText(SingletonHolder068.Value(SingletonHolder13.Cell(SingletonHolder018.Cells(row), StringResources.GetString(58134))));
                        values[IntConstants.GetIndex(26140)] = SingletonHolder068.Value(SingletonHolder13.Cell(SingletonHolder018.Cells(row), StringResources.GetString(58147)));
                        values[IntConstants.GetIndex(26144)] = SingletonHolder068.Value(SingletonHolder13.Cell(SingletonHolder018.Cells(row), StringResources.GetString(58172)));
                        values[IntConstants.GetIndex(26148)] = description;
                        values[IntConstants.GetIndex(26152)] = InstanceHolder0583.Get();
                        text = InstanceHolder1113.Concat(text, SingletonHolder78.Format(lineFormat, values));
                    }
                }
            }
            finally
            {
                IDisposable disposable = iterator as IDisposable;
                if (disposable != null)
                {
                    InstanceHolder124.Dispose(disposable);
                }
            }
            // A closing resource string is appended even when no row qualified, so an empty grid
            // yields only the header, separator and footer.
            text = InstanceHolder1113.Concat(text, StringResources.GetString(58189));
            return text;
        }
    }
}
