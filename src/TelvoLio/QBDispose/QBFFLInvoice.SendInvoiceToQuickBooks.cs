/*
 * Fills one new journal row from the invoice form's selections and the customer's stored values,
 * then passes it on through calls on journalTable and customerTable. A background worker later
 * reads a journal row and hands it to OnQBResultReceived, which sets the shared pendingFileName
 * and qbSuccess fields. The worker reports one of two progress codes, chosen by the boolean passed
 * as its argument, and QBWorkerProgressChanged turns the codes it recognizes into progress and
 * status display settings. ShowPaymentDialog passes pendingFileName and the running totals to a
 * payment dialog, then stores the amount it reports as paid.
 */
using System;
using System.ComponentModel;
using System.Data;
using DevComponents.DotNetBar;
using Singletons;

namespace TelvoLio.QBDispose
{
    public partial class QBFFLInvoice : OfficeForm
    {
        private void SendInvoiceToQuickBooks()
        {
            InstanceHolder127.Invoke(journalTable, StringResources.GetString(58228));
            // Every value below is written into this one row, which is passed on together with
            // values from journalTable and customerTable near the end of the method.
            DataRow row = SlotHolder133.Invoke(journalTable);

            // Customer and account go in unconditionally, while the optional combos further down
            // fall back to an empty string when nothing is selected.
            SingletonHolder23.Invoke(row, StringResources.GetString(54459), SlotHolder122.ToText(SlotHolder111.Invoke(comboBoxCustomer)));
            SingletonHolder23.Invoke(row, StringResources.GetString(58245), SlotHolder122.ToText(SlotHolder111.Invoke(AccountCombo)));
            SingletonHolder23.Invoke(row, StringResources.GetString(54437), InstanceHolder0802.Invoke(StartDatePicker));

            string taxCodeKey = StringResources.GetString(58264);
            // With no tax code selected the field gets string.Empty rather than a converted null,
            // and the same pattern is used for payment terms, sales rep, product, class, view and
            // ship method.
            string taxCode = SlotHolder111.Invoke(TaxCodeCombo) == null
                ? string.Empty
                : SlotHolder122.ToText(SlotHolder111.Invoke(TaxCodeCombo));
            SingletonHolder23.Invoke(row, taxCodeKey, taxCode);

            SingletonHolder23.Invoke(row, StringResources.GetString(58289), InstanceHolder0802.Invoke(EndDatePicker));
            SingletonHolder23.Invoke(row, StringResources.GetString(54511), InstanceHolder0802.Invoke(DueDatePicker));
            SingletonHolder23.Invoke(row, StringResources.GetString(58306),
                SlotHolder111.Invoke(PaymentTermsCombo) != null ? SlotHolder122.ToText(SlotHolder111.Invoke(PaymentTermsCombo)) : string.Empty);
            SingletonHolder23.Invoke(row, StringResources.GetString(58325),
                SlotHolder111.Invoke(SalesRepCombo) != null ? SlotHolder122.ToText(SlotHolder111.Invoke(SalesRepCombo)) : string.Empty);
            SingletonHolder23.Invoke(row, StringResources.GetString(58346), InstanceHolder0802.Invoke(ShipDatePicker));

            //Copy the customer's stored vendor defaults where present
            DataRow[] customerRows = InstanceHolder0522.Select2(customerTable, InstanceHolder0082.Create(StringResources.GetString(58353), customerId));
            // When the lookup by customerId finds no rows, all eight defaults are skipped and the
            // row keeps only the values written from the form.
            if (customerRows.Length != 0)
            {
                string key = StringResources.GetString(58374);
                // Each key is copied only when the customer value read for it is non-empty, so a
                // blank stored value leaves the row's field as it was; the same test repeats for
                // the seven keys below.
                if (!SlotHolder013.IsEmpty(SlotHolder122.ToText(SingletonHolder100.GetValue(customerRows[IntConstants.GetIndex(21320)], key))))
                {
                    SingletonHolder23.Invoke(row, key, SlotHolder122.ToText(SingletonHolder100.GetValue(customerRows[IntConstants.GetIndex(21324)], key)));
                }
                key = StringResources.GetString(58399);
                if (!SlotHolder013.IsEmpty(SlotHolder122.ToText(SingletonHolder100.GetValue(customerRows[IntConstants.GetIndex(21328)], key))))
                {
                    SingletonHolder23.Invoke(row, key, SlotHolder122.ToText(SingletonHolder100.GetValue(customerRows[IntConstants.GetIndex(21332)], key)));
                }
                key = StringResources.GetString(58424);
                if (!SlotHolder013.IsEmpty(SlotHolder122.ToText(SingletonHolder100.GetValue(customerRows[IntConstants.GetIndex(21336)], key))))
                {
                    SingletonHolder23.Invoke(row, key, SlotHolder122.ToText(SingletonHolder100.GetValue(customerRows[IntConstants.GetIndex(21340)], key)));
                }
                key = StringResources.GetString(58449);
                if (!SlotHolder013.IsEmpty(SlotHolder122.ToText(SingletonHolder100.GetValue(customerRows[IntConstants.GetIndex(21344)], key))))
                {
                    SingletonHolder23.Invoke(row, key, SlotHolder122.ToText(SingletonHolder100.GetValue(customerRows[IntConstants.GetIndex(21348)], key)));
                }
                key = StringResources.GetString(58474);
                if (!SlotHolder013.IsEmpty(SlotHolder122.ToText(SingletonHolder100.GetValue(customerRows[IntConstants.GetIndex(21352)], key))))
                {
                    SingletonHolder23.Invoke(row, key, SlotHolder122.ToText(SingletonHolder100.GetValue(customerRows[IntConstants.GetIndex(21356)], key)));
                }
                key = StringResources.GetString(58499);
                if (!SlotHolder013.IsEmpty(SlotHolder122.ToText(SingletonHolder100.GetValue(customerRows[IntConstants.GetIndex(21360)], key))))
                {
                    SingletonHolder23.Invoke(row, key, SlotHolder122.ToText(SingletonHolder100.GetValue(customerRows[IntConstants.GetIndex(21364)], key)));
                }
                key = StringResources.GetString(58522);
                if (!SlotHolder013.IsEmpty(SlotHolder122.ToText(SingletonHolder100.GetValue(customerRows[IntConstants.GetIndex(21368)], key))))
                {
                    SingletonHolder23.Invoke(row, key, SlotHolder122.ToText(SingletonHolder100.GetValue(customerRows[IntConstants.GetIndex(21372)], key)));
                }
                key = StringResources.GetString(58547);
                if (!SlotHolder013.IsEmpty(SlotHolder122.ToText(SingletonHolder100.GetValue(customerRows[IntConstants.GetIndex(21376)], key))))
                {
                    SingletonHolder23.Invoke(row, key, SlotHolder122.ToText(SingletonHolder100.GetValue(customerRows[IntConstants.GetIndex(21380)], key)));
                }
            }

            // ShowItemDetails is called with the date combo's text only when something is
            // selected, and it runs before the remaining fields are written.
            if (SlotHolder111.Invoke(dateComboBox) != null)
            {
                ShowItemDetails(SlotHolder122.ToText(SlotHolder111.Invoke(dateComboBox)));
            }

            SingletonHolder23.Invoke(row, StringResources.GetString(58582),
                SlotHolder111.Invoke(ProductCombo) != null ? SlotHolder122.ToText(SlotHolder111.Invoke(ProductCombo)) : string.Empty);
            SingletonHolder23.Invoke(row, StringResources.GetString(58601), InstanceHolder0802.Invoke(ServiceDatePicker));
            SingletonHolder23.Invoke(row, StringResources.GetString(58618),
                SlotHolder111.Invoke(ClassCombo) != null ? SlotHolder122.ToText(SlotHolder111.Invoke(ClassCombo)) : string.Empty);
            // The lines field is filled from BuildLinesText, so the line items are turned into
            // text at the moment the row is built.
            SingletonHolder23.Invoke(row, StringResources.GetString(58633), BuildLinesText());
            SingletonHolder23.Invoke(row, StringResources.GetString(58660),
                SlotHolder111.Invoke(ViewCombo) != null ? SlotHolder122.ToText(SlotHolder111.Invoke(ViewCombo)) : string.Empty);
            SingletonHolder23.Invoke(row, StringResources.GetString(58695),
                SlotHolder111.Invoke(ShipMethodCombo) != null ? SlotHolder122.ToText(SlotHolder111.Invoke(ShipMethodCombo)) : string.Empty);

            // The row is complete at this point, and the final call on journalTable runs after it,
            // so every field has to be written above these two calls.
            SingletonHolder056.Invoke(InstanceHolder113.Invoke(journalTable), row, InstanceHolder0183.Invoke(InstanceHolder113.Invoke(customerTable)));
            SingletonHolder1032.Invoke(journalTable);
        }

        /// <summary>
        /// The outcome depends only on whether the file name read from the row is empty: the empty
        /// test yields 1 or 0, and qbSuccess is that number compared with a constant.
        /// pendingFileName is overwritten on every call.
        /// </summary>
        private void OnQBResultReceived(DataRow row)
        {
            pendingFileName = QBResponseReader.GetFileName(row);
            qbSuccess = (SlotHolder013.IsEmpty(pendingFileName) ? 1 : 0) == IntConstants.GetIndex(21384);
        }

        private void ShowPaymentDialog()
        {
            // The dialog receives the invoice number, customer text, pendingFileName, totalAmount
            // and the current paidAmount.
            QBAcceptPayments qBAccept = new QBAcceptPayments(invoiceNumber, SlotHolder122.ToText(SlotHolder111.Invoke(comboBoxCustomer)), pendingFileName, totalAmount, paidAmount);
            try
            {
                qBAccept.ShowDialog();
                // paidAmount is taken from the dialog only after ShowDialog returns normally; if
                // it throws, the finally block still disposes the dialog, but paidAmount and the
                // totals stay unchanged.
                paidAmount = qBAccept.TotalPaymentsReceived;
            }
            finally
            {
                if (qBAccept != null)
                {
                    ((IDisposable)qBAccept).Dispose();
                }
            }
            // Totals are recalculated after the dialog is disposed, using the paidAmount just
            // read.
            RecalculateTotals();
        }

        /// <summary>
        /// Runs on the worker thread and writes closeOnComplete, pendingFileName and qbSuccess,
        /// which the form's other methods read.
        /// </summary>
        private void QBWorkerDoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker backgroundWorker = sender as BackgroundWorker;
            // The argument is unboxed directly, so RunWorkerAsync must be given a bool; null or
            // another type throws here, before the cancellation check.
            closeOnComplete = (bool)e.Argument;
            // Cancellation is checked only once, at the start, so a cancel requested after this
            // point does not stop the work below.
            if (backgroundWorker.CancellationPending)
            {
                e.Cancel = IntConstants.GetIndex(21388) != 0;
                return;
            }
            // Work happens only while no file name is pending; once an earlier result has stored a
            // non-empty name, the worker returns without reporting progress or reading the journal
            // again.
            if (SlotHolder013.IsEmpty(pendingFileName))
            {
                if (closeOnComplete)
                {
                    // The progress code reported depends only on closeOnComplete.
                    backgroundWorker.ReportProgress(IntConstants.GetIndex(21392));
                }
                else
                {
                    backgroundWorker.ReportProgress(IntConstants.GetIndex(21396));
                }
                // A journal row is read and passed to OnQBResultReceived, which sets
                // pendingFileName and qbSuccess from it.
                OnQBResultReceived(InstanceHolder026.Invoke(InstanceHolder113.Invoke(journalTable), IntConstants.GetIndex(21400)));
            }
        }

        /// <summary>
        /// BackgroundWorker raises this through the synchronization context captured when the
        /// worker started, so a worker started from the form runs this handler on the UI thread,
        /// where the controls can be changed.
        /// </summary>
        private void QBWorkerProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            int progressPercentage = e.ProgressPercentage;
            // Only two progress values are acted on: the first runs the else branch, the second
            // falls through to the code after it, and any other value returns without changing the
            // display.
            if (progressPercentage != IntConstants.GetIndex(21404))
            {
                if (progressPercentage != IntConstants.GetIndex(21408))
                {
                    return;
                }
            }
            else
            {
                // Both branches set the same three progressIndicator properties, each from its own
                // constant, before changing the status label.
                InstanceHolder1393.Invoke(progressIndicator, IntConstants.GetIndex(21412) != 0);
                SingletonHolder032.Invoke(progressIndicator, IntConstants.GetIndex(21416) != 0);
                InstanceHolder0562.Invoke(progressIndicator, IntConstants.GetIndex(21420) != 0);
                InstanceHolder0543.SetRtf(statusLabel, StringResources.GetString(58716));
                SingletonHolder032.Invoke(statusLabel, IntConstants.GetIndex(21424) != 0);
                return;
            }
            InstanceHolder1393.Invoke(progressIndicator, IntConstants.GetIndex(21428) != 0);
            SingletonHolder032.Invoke(progressIndicator, IntConstants.GetIndex(21432) != 0);
            InstanceHolder0562.Invoke(progressIndicator, IntConstants.GetIndex(21436) != 0);
            // The second status text is built by SlotHolder079 from three resource strings and the
            // current value of InstanceHolder0583.Get().
            InstanceHolder0543.SetRtf(statusLabel, SlotHolder079.Invoke(
                StringResources.GetString(58751),
                StringResources.GetString(58716),
                InstanceHolder0583.Get(),
                StringResources.GetString(58770)));
            SingletonHolder032.Invoke(statusLabel, IntConstants.GetIndex(21440) != 0);
        }
    }
}
