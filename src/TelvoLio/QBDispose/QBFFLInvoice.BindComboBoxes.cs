/*
 * Fills the invoice form's combo boxes and grid columns from its tables, reacts to two toggle
 * events, and renders the grid rows as text. BindComboBoxes runs the same three-call binding
 * sequence for each combo box, gives a few of them a default text or status, fills the product
 * column's items from the line-item rows, and wires the account column to ColumnSourceTable. Both
 * toggle handlers set the grid's column auto-generation and call SendInvoiceToQuickBooks while
 * pendingFileName is empty. They then start RefreshWorker with a flag, but only when it is idle.
 * BuildLinesText walks invoiceGrid's rows and places a formatted entry for each row with product
 * text between an opening and a closing string.
 */
#nullable enable
using DevComponents.DotNetBar;
using Singletons;
using System;
using System.Collections;
using System.Windows.Forms;

namespace TelvoLio.QBDispose;

public partial class QBFFLInvoice : OfficeForm
{
    /// <summary>
    /// Each combo box gets its table first and then two resource strings. The second string is
    /// shared by all of them, and the first is shared by all but the customer and sales-rep combos.
    /// The same pair later becomes the DisplayMember and ValueMember of AccountColumn.
    /// </summary>
    private void BindComboBoxes()
    {
        SingletonHolder082.Bind(comboBoxCustomer, customerTable);
        InstanceHolder040.Bind(comboBoxCustomer, StringResources.GetString(56673));
        InstanceHolder0643.Bind(comboBoxCustomer, StringResources.GetString(8811));

        SingletonHolder082.Bind(AccountCombo, AccountTable);
        InstanceHolder040.Bind(AccountCombo, StringResources.GetString(16791));
        InstanceHolder0643.Bind(AccountCombo, StringResources.GetString(8811));

        SingletonHolder082.Bind(ShipMethodCombo, ShipMethodTable);
        InstanceHolder040.Bind(ShipMethodCombo, StringResources.GetString(16791));
        InstanceHolder0643.Bind(ShipMethodCombo, StringResources.GetString(8811));
        // The default text is set only after all three bind calls for this combo have run.
        SingletonHolder68.SetText(ShipMethodCombo, InstanceHolder1023.Get());

        SingletonHolder082.Bind(ClassCombo, ClassTable);
        InstanceHolder040.Bind(ClassCombo, StringResources.GetString(16791));
        InstanceHolder0643.Bind(ClassCombo, StringResources.GetString(8811));
        SlotHolder010.SetStatus(ClassCombo, IntConstants.GetIndex(21256));

        SingletonHolder082.Bind(SalesRepCombo, SalesRepTable);
        InstanceHolder040.Bind(SalesRepCombo, StringResources.GetString(36470));
        InstanceHolder0643.Bind(SalesRepCombo, StringResources.GetString(8811));
        SingletonHolder68.SetText(SalesRepCombo, SlotHolder037.Get());
        // The value from SlotHolder037 that gives SalesRepCombo its text is also passed, with
        // another resource string, to SingletonHolder71.Invoke.
        SingletonHolder71.Invoke(StringResources.GetString(57689), SlotHolder037.Get());

        // Both date pickers start from the same value.
        SlotHolder047.SetValue(StartDatePicker, InstanceHolder105.Get());
        SlotHolder047.SetValue(EndDatePicker, InstanceHolder105.Get());

        SingletonHolder082.Bind(TaxCodeCombo, TaxCodeTable);
        InstanceHolder040.Bind(TaxCodeCombo, StringResources.GetString(16791));
        InstanceHolder0643.Bind(TaxCodeCombo, StringResources.GetString(8811));
        SlotHolder010.SetStatus(TaxCodeCombo, IntConstants.GetIndex(21260));

        SingletonHolder082.Bind(ProductCombo, ProductTable);
        InstanceHolder040.Bind(ProductCombo, StringResources.GetString(16791));
        InstanceHolder0643.Bind(ProductCombo, StringResources.GetString(8811));

        // The product list is filled only when the row count exceeds this threshold. The start
        // index and the step both come from constants.
        if (LineItemsTable.Rows.Count > IntConstants.GetIndex(21264))
        {
            // This property name is also the cell key BuildLinesText checks before it includes a
            // row.
            ProductColumn.DataPropertyName = StringResources.GetString(57696);
            int index = IntConstants.GetIndex(21268);
            while (index < LineItemsTable.Rows.Count)
            {
                string itemName = SlotHolder122.ToText(SingletonHolder100.GetValue(LineItemsTable.Rows[index], SingletonHolder31.Get()));
                // Rows with an empty name add nothing, so the column can end up with fewer items
                // than there are rows. Repeated names are added again.
                if (!SlotHolder013.IsEmpty(itemName))
                {
                    ProductColumn.Items.Add(itemName);
                }

                index += IntConstants.GetIndex(21272);
            }
        }

        AccountColumn.DataPropertyName = StringResources.GetString(57711);
        AccountColumn.DataSource = ColumnSourceTable;
        AccountColumn.DisplayMember = StringResources.GetString(16791);
        AccountColumn.ValueMember = StringResources.GetString(8811);

        SingletonHolder082.Bind(PaymentTermsCombo, PaymentTermsTable);
        InstanceHolder040.Bind(PaymentTermsCombo, StringResources.GetString(16791));
        InstanceHolder0643.Bind(PaymentTermsCombo, StringResources.GetString(8811));
        SlotHolder010.SetStatus(PaymentTermsCombo, IntConstants.GetIndex(21276));

        // ViewCombo binds to this copy, not to the ColumnSourceTable object that AccountColumn
        // uses.
        ColumnView = ColumnSourceTable.Copy();
        SingletonHolder082.Bind(ViewCombo, ColumnView);
        InstanceHolder040.Bind(ViewCombo, StringResources.GetString(16791));
        InstanceHolder0643.Bind(ViewCombo, StringResources.GetString(8811));
    }

    private void OnIncludeLinesChanged(object sender, EventArgs e)
    {
        invoiceGrid.AutoGenerateColumns = IntConstants.GetIndex(21280) != 0;
        // The invoice is sent only while pendingFileName is empty. After that, the refresh below
        // may start whether or not a send happened.
        if (SlotHolder013.IsEmpty(pendingFileName))
        {
            SendInvoiceToQuickBooks();
        }

        // RunWorkerAsync throws InvalidOperationException if the worker is still busy, so the
        // refresh is started only when the previous refresh has finished.
        if (!RefreshWorker.IsBusy)
        {
            RefreshWorker.RunWorkerAsync(IntConstants.GetIndex(21284) != 0);
        }
    }

    private void OnIncludeAllChanged(object sender, EventArgs e)
    {
        invoiceGrid.AutoGenerateColumns = IntConstants.GetIndex(21288) != 0;
        if (SlotHolder013.IsEmpty(pendingFileName))
        {
            SendInvoiceToQuickBooks();
        }

        if (!RefreshWorker.IsBusy)
        {
            RefreshWorker.RunWorkerAsync(IntConstants.GetIndex(21292) != 0);
        }
    }

    private string BuildLinesText()
    {
        string text = StringResources.GetString(57726) + InstanceHolder0583.Get();

        // Iterates the rows by hand, as a foreach would. The finally block disposes the enumerator
        // even if building an entry throws.
        IEnumerator enumerator = ((IEnumerable)invoiceGrid.Rows).GetEnumerator();
        try
        {
            while (enumerator.MoveNext())
            {
                DataGridViewRow dataGridViewRow = (DataGridViewRow)enumerator.Current;
                string text2;
                // When this cell has a value, the entry shows a prefix, the other cell, a
                // separator and this cell. Otherwise it shows the other cell alone.
                if (dataGridViewRow.Cells[StringResources.GetString(57763)].Value != null)
                {
                    text2 = string.Concat(StringResources.GetString(57796), SlotHolder122.ToText(dataGridViewRow.Cells[StringResources.GetString(57845)].Value), InstanceHolder0583.Get(), SlotHolder122.ToText(dataGridViewRow.Cells[StringResources.GetString(57763)].Value));
                }
                else
                {
                    text2 = SlotHolder122.ToText(dataGridViewRow.Cells[StringResources.GetString(57845)].Value);
                }

                // Rows with empty product text are skipped, so blank or new rows add nothing.
                if (!SlotHolder013.IsEmpty(SlotHolder122.ToText(dataGridViewRow.Cells[StringResources.GetString(57696)].Value)))
                {
                    object?[] args = new object?[IntConstants.GetIndex(21296)];
                    args[IntConstants.GetIndex(21300)] = SlotHolder122.ToText(dataGridViewRow.Cells[StringResources.GetString(58134)].Value);
                    args[IntConstants.GetIndex(21304)] = dataGridViewRow.Cells[StringResources.GetString(58147)].Value;
                    args[IntConstants.GetIndex(21308)] = dataGridViewRow.Cells[StringResources.GetString(58172)].Value;
                    args[IntConstants.GetIndex(21312)] = text2;
                    args[IntConstants.GetIndex(21316)] = InstanceHolder0583.Get();
                    // The slot positions in args come from constants, and each included row
                    // appends one formatted entry.
                    text = text + string.Format(StringResources.GetString(57876), args);
                }
            }
        }
        finally
        {
            if (enumerator is IDisposable disposable)
            {
                disposable.Dispose();
            }
        }

        // If no row qualifies, the result is just the opening string, the separator and this
        // closing string.
        text = text + StringResources.GetString(58189);
        return text;
    }
}
