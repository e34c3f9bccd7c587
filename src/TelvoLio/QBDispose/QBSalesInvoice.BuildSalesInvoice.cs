/*
 * Builds a tracking row for a sales invoice from the form and sends it through invoiceBuilder
 * without blocking the UI. BuildSalesInvoice reloads trackingTable, fills a new row from the
 * form's controls and the matching customerTable record, and inserts it. OnWorkerDoWork passes a
 * tracking row to ReadQbResponse, which stores the returned tag in pendingTag and sets qbSuccess.
 * Meanwhile, OnWorkerProgressChanged switches the progress indicator and address label.
 * ApplyPayments passes pendingTag and amountPaid to QBAcceptPayments, so it relies on an earlier
 * send, then writes the payments total back and recalculates.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using TelvoLio.Core;
using Singletons;

namespace TelvoLio.QBDispose
{
    public partial class QBSalesInvoice : OfficeForm
    {
        private void BuildSalesInvoice()
        {
            // The new row's columns come from this load, so it must run before NewRow.
            trackingTable.ReadXml(StringResources.GetString(58228));

            DataRow dr = trackingTable.NewRow();

            // comboBoxCustomer and billToCombo are read without a null check, so both need a
            // selection or this throws NullReferenceException. The other combos fall back to an
            // empty string.
            dr["CustomerRefFullName"] = comboBoxCustomer.SelectedItem.ToString();
            dr[StringResources.GetString(58245)] = billToCombo.SelectedItem.ToString();
            dr[StringResources.GetString(54437)] = invoiceDateInput.Text;
            dr[StringResources.GetString(58264)] = itemComboBox.SelectedItem != null ? itemComboBox.SelectedItem.ToString() : string.Empty;
            dr[StringResources.GetString(58289)] = dueDatePicker.Text;
            dr[StringResources.GetString(54511)] = referenceBox.Text;
            dr[StringResources.GetString(58306)] = contactCombo.SelectedItem != null ? contactCombo.SelectedItem.ToString() : string.Empty;
            dr[StringResources.GetString(58325)] = classCombo.SelectedItem != null ? classCombo.SelectedItem.ToString() : string.Empty;
            dr[StringResources.GetString(58346)] = quantityBox.Text;

            // The customerId filter uses a format string from resources. An empty result skips the
            // copy block and leaves those columns at their defaults.
            DataRow[] rows = customerTable.Select(string.Format(StringResources.GetString(58353), customerId));

            if (rows.Length > 0)
            {
                // Each column is copied only when the source value is non-empty. Convert.ToString
                // returns an empty string for DBNull, so null or blank fields leave the new row's
                // value untouched. The check and the copy each pick their row through an
                // IntConstants index.
                if (!String.IsNullOrEmpty(Convert.ToString(rows[IntConstants.GetIndex(26156)][StringResources.GetString(58374)])))
                {
                    dr[StringResources.GetString(58374)] = Convert.ToString(rows[IntConstants.GetIndex(26160)][StringResources.GetString(58374)]);
                }
                if (!String.IsNullOrEmpty(Convert.ToString(rows[IntConstants.GetIndex(26164)][StringResources.GetString(58399)])))
                {
                    dr[StringResources.GetString(58399)] = Convert.ToString(rows[IntConstants.GetIndex(26168)][StringResources.GetString(58399)]);
                }
                if (!String.IsNullOrEmpty(Convert.ToString(rows[IntConstants.GetIndex(26172)][StringResources.GetString(58424)])))
                {
                    dr[StringResources.GetString(58424)] = Convert.ToString(rows[IntConstants.GetIndex(26176)][StringResources.GetString(58424)]);
                }
                if (!String.IsNullOrEmpty(Convert.ToString(rows[IntConstants.GetIndex(26180)][StringResources.GetString(58449)])))
                {
                    dr[StringResources.GetString(58449)] = Convert.ToString(rows[IntConstants.GetIndex(26184)][StringResources.GetString(58449)]);
                }
                if (!String.IsNullOrEmpty(Convert.ToString(rows[IntConstants.GetIndex(26188)][StringResources.GetString(58474)])))
                {
                    dr[StringResources.GetString(58474)] = Convert.ToString(rows[IntConstants.GetIndex(26192)][StringResources.GetString(58474)]);
                }
                if (!String.IsNullOrEmpty(Convert.ToString(rows[IntConstants.GetIndex(26196)][StringResources.GetString(58499)])))
                {
                    dr[StringResources.GetString(58499)] = Convert.ToString(rows[IntConstants.GetIndex(26200)][StringResources.GetString(58499)]);
                }
                if (!String.IsNullOrEmpty(Convert.ToString(rows[IntConstants.GetIndex(26204)][StringResources.GetString(58522)])))
                {
                    dr[StringResources.GetString(58522)] = Convert.ToString(rows[IntConstants.GetIndex(26208)][StringResources.GetString(58522)]);
                }
                if (!String.IsNullOrEmpty(Convert.ToString(rows[IntConstants.GetIndex(26212)][StringResources.GetString(58547)])))
                {
                    dr[StringResources.GetString(58547)] = Convert.ToString(rows[IntConstants.GetIndex(26216)][StringResources.GetString(58547)]);
                }
            }

            // dr is local to this method, so this call cannot write into the row being built.
            if (itemCombo.SelectedItem != null)
            {
                DisplayShipToAddress(itemCombo.SelectedItem.ToString());
            }

            dr[StringResources.GetString(58582)] =
                invoiceCombo.SelectedItem != null
                    ? invoiceCombo.SelectedItem.ToString()
                    : string.Empty;
            dr[StringResources.GetString(58601)] = priceBox.Text;
            dr[StringResources.GetString(58618)] =
                termsCombo.SelectedItem != null
                    ? termsCombo.SelectedItem.ToString()
                    : string.Empty;
            dr[StringResources.GetString(58633)] = GetSelectedLinesText();
            dr[StringResources.GetString(58660)] =
                dueDateCombo.SelectedItem != null
                    ? dueDateCombo.SelectedItem.ToString()
                    : string.Empty;
            dr[StringResources.GetString(58695)] =
                comboBoxSalesperson.SelectedItem != null
                    ? comboBoxSalesperson.SelectedItem.ToString()
                    : string.Empty;

            // The position comes from customerTable's row count, not trackingTable's, and a
            // position past the end appends the row. AcceptChanges then marks every row Unchanged,
            // so the new row carries no Added state.
            trackingTable.Rows.InsertAt(dr, customerTable.Rows.Count);
            trackingTable.AcceptChanges();
        }

        private void ReadQbResponse(DataRow row)
        {
            pendingTag = invoiceBuilder.SendRequest(row);
            // qbSuccess is true when the emptiness of the returned tag matches the constant flag.
            // For example, with a nonzero flag an empty tag means success, and a non-empty tag
            // means failure.
            qbSuccess = string.IsNullOrEmpty(pendingTag) == (IntConstants.GetIndex(26220) != 0);
        }

        private void ApplyPayments()
        {
            // amountPaid is both an input here and, after Process, replaced by
            // TotalPaymentsReceived.
            QBAcceptPayments VarAcceptPayments = new QBAcceptPayments(documentNumber, comboBoxCustomer.SelectedItem.ToString(), pendingTag, discountAmount, amountPaid);
            // If Process throws, Dispose still runs, amountPaid keeps its old value, and
            // CalculateTotals is skipped as the exception propagates.
            try
            {
                VarAcceptPayments.Process();
                amountPaid = VarAcceptPayments.TotalPaymentsReceived;
            }
            finally
            {
                if (VarAcceptPayments != null)
                {
                    VarAcceptPayments.Dispose();
                }
            }
            // This is reached only after Process succeeds, so the totals use the new amountPaid.
            CalculateTotals();
        }

        private void OnWorkerDoWork(object sender, DoWorkEventArgs e)
        {
            // This runs on the worker thread. Cancellation is checked once, before any work
            // starts.
            var worker = sender as BackgroundWorker;
            // The cast throws unless RunWorkerAsync was given a bool.
            isSilent = (bool)e.Argument;
            if (worker.CancellationPending)
            {
                e.Cancel = true;
                return;
            }

            // A non-empty pendingTag means an earlier send already returned a tag, so no new
            // request is made.
            if (string.IsNullOrEmpty(pendingTag))
            {

                // The reported value is a mode code, not a percentage. OnWorkerProgressChanged
                // matches it against its own constants to choose the status display.
                if (isSilent)
                {
                    worker.ReportProgress(IntConstants.GetIndex(26228));
                }
                else
                {
                    worker.ReportProgress(IntConstants.GetIndex(26232));
                }
                // ReadQbResponse runs on the worker thread, so pendingTag and qbSuccess are
                // written off the UI thread.
                ReadQbResponse(trackingTable.Rows[IntConstants.GetIndex(26236)]);
            }
        }

        private void OnWorkerProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // BackgroundWorker raises this event on the thread that started it, which is normally
            // the UI thread, so controls can be changed here. A value that matches neither
            // constant changes nothing.
            int percentage = e.ProgressPercentage;
            if (percentage == IntConstants.GetIndex(26240))
            {
                progressIndicator.IsRunning = IntConstants.GetIndex(26248) != 0;
                progressIndicator.Visible = IntConstants.GetIndex(26252) != 0;
                progressIndicator.Enabled = IntConstants.GetIndex(26256) != 0;
                addressLabel.Text = StringResources.GetString(58716);
                addressLabel.Visible = IntConstants.GetIndex(26260) != 0;
            }
            else if (percentage == IntConstants.GetIndex(26244))
            {
                progressIndicator.IsRunning = IntConstants.GetIndex(26264) != 0;
                progressIndicator.Visible = IntConstants.GetIndex(26268) != 0;
                progressIndicator.Enabled = IntConstants.GetIndex(26272) != 0;
                // The label text is built from resource strings around InstanceHolder0583.Get().
                addressLabel.Text = string.Concat(StringResources.GetString(58751), StringResources.GetString(58716), InstanceHolder0583.Get(), StringResources.GetString(58770));
                addressLabel.Visible = IntConstants.GetIndex(26276) != 0;
            }
        }
    }
}
