/*
 * Handles the save and signature steps of a NICS form. TrySaveForm makes sure currentForm has an
 * ntn that is neither empty nor ends in the pending suffix, prompting through a GetNTN dialog.
 * CaptureSignatures takes buyer and seller signatures when capture is enabled and the transfer is
 * dated today. Both methods read and replace the shared currentForm and store it with
 * Form4473.Update through dataAccess, and every desktop alert first increments alertCount. The
 * grid handlers reload pending-transfer firearms into firearmsGrid.
 */
using System;
using System.Windows.Forms;
using TelvoLio.Models;
using AuthorizeNet.Api.Contracts.V1;
using TelvoLio.Signing;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;

namespace TelvoLio.LEEP
{
    public partial class NICSFormPA : OfficeForm
    {
        private bool TrySaveForm()
        {
            // With no receiver entered the save counts as successful and ntn is left untouched.
            if (!Settings.ReceiverHasBeenEntered())
                return true;

            // An ntn needs the dialog when it is empty or ends with Constants.PENDING_NTN_SUFFIX;
            // the length check stops Substring from getting a negative start on shorter values.
            if (string.IsNullOrEmpty(currentForm.ntn) || (currentForm.ntn.Length >= Constants.PENDING_NTN_SUFFIX.Length && currentForm.ntn.Substring(currentForm.ntn.Length - Constants.PENDING_NTN_SUFFIX.Length) == Constants.PENDING_NTN_SUFFIX))
            {
                GetNTN customerInfo = new GetNTN(currentForm.ntn);

                try
                {
                    customerInfo.ShowDialog();

                    DateTime ntnDate = currentForm.ntn_date;
                    // Only a form whose ntn_date is still DateTime.MinValue gets the server time;
                    // an existing date is kept.
                    currentForm.ntn_date = ntnDate == DateTime.MinValue ? SqliteHelper.currentServerTime() : currentForm.ntn_date;
                    currentForm.ntn = customerInfo.ntn;

                    // The form is stored even when the dialog returns an empty or pending ntn, so
                    // that value is saved before the method reports failure.
                    Form4473.Update(dataAccess, currentForm);

                    // The same test is run on the dialog's result, and false tells the caller
                    // there is still no usable ntn.
                    if (string.IsNullOrEmpty(customerInfo.ntn) || (customerInfo.ntn.Length >= Constants.PENDING_NTN_SUFFIX.Length && customerInfo.ntn.Substring(customerInfo.ntn.Length - Constants.PENDING_NTN_SUFFIX.Length) == Constants.PENDING_NTN_SUFFIX))
                        return false;
                }
                finally
                {
                    customerInfo?.Dispose();
                }
            }

            return true;
        }

        private bool CaptureSignatures()
        {
            // Without signature capture a same-day transfer shows an alert and returns true here,
            // without reaching the Form4473.Update at the end.
            if (!Settings.SignatureCaptureEnabled() && Settings.ReceiverHasBeenEntered())
            {
                DateTime transferDate = currentForm.transfer_date;
                DateTime now = SqliteHelper.currentServerTime();

                // transfer_date is compared with the date part of server time, so it matches only
                // when it carries no time of day.
                if (transferDate == now.Date)
                {
                    ++alertCount;

                    DesktopAlert.Show(string.Format(Languages.strings.NicsFormPASaved, alertCount), eDesktopAlertColor.Green, eAlertPosition.BottomRight);

                    return true;
                }
            }

            if (Settings.SignatureCaptureEnabled() && Settings.ReceiverHasBeenEntered())
            {
                DateTime transferDate = currentForm.transfer_date;
                DateTime now = SqliteHelper.currentServerTime();

                if (transferDate == now.Date)
                {
                    ++alertCount;

                    DesktopAlert.Show(string.Format(Languages.strings.NicsFormPABuyerSignature, alertCount), eDesktopAlertColor.Green, eAlertPosition.BottomRight);

                    // The buyer signs first; if no signature is captured the method returns false
                    // before any update.
                    using (CaptureSignature buyerSignature = new CaptureSignature(SignatureType.Transferee_4473_Initial, currentForm.form_id, false))
                    {
                        buyerSignature.ShowDialog();

                        if (!buyerSignature.signatureCaptured)
                        {
                            ++alertCount;

                            DesktopAlert.Show(string.Format(Languages.strings.NicsFormPABuyerSignatureMissing, alertCount), eDesktopAlertColor.Red, eAlertPosition.BottomRight);

                            return false;
                        }

                        // The dialog's form object replaces currentForm, so the seller step and
                        // the final update see the buyer's signature.
                        currentForm = buyerSignature.currentF4473;
                        ++alertCount;

                        DesktopAlert.Show(string.Format(Languages.strings.NicsFormPABuyerSignatureSaved, alertCount), eDesktopAlertColor.Green, eAlertPosition.BottomRight);
                    }

                    using (SellerSignature sellerSignature = new SellerSignature(currentForm))
                    {
                        sellerSignature.ShowDialog();

                        // A seller whose user_id differs from the form's, or a requested
                        // recapture, needs a new Transferor signature; otherwise only
                        // seller_signed_date is set to the local date.
                        if (sellerSignature.user_id != currentForm.user_id || sellerSignature.recapture)
                        {
                            using (CaptureSignature sellerCapture = new CaptureSignature(SignatureType.Transferor_4473, currentForm.form_id, false))
                            {
                                sellerCapture.ShowDialog();

                                if (!sellerCapture.signatureCaptured)
                                {
                                    ++alertCount;

                                    DesktopAlert.Show(string.Format(Languages.strings.NicsFormPASellerSignatureMissing, alertCount), eDesktopAlertColor.Red, eAlertPosition.BottomRight);

                                    return false;
                                }

                                currentForm = sellerCapture.currentF4473;
                                ++alertCount;

                                DesktopAlert.Show(string.Format(Languages.strings.NicsFormPASellerSignatureSaved, alertCount), eDesktopAlertColor.Green, eAlertPosition.BottomRight);
                            }
                        }
                        else
                        {
                            currentForm.seller_signed_date = DateTime.Today;
                        }
                    }
                }
            }

            // Reached when no receiver is entered, when the transfer is not dated today, or after
            // both signatures succeed.
            Form4473.Update(dataAccess, currentForm);

            return true;
        }

        private void LoadFirearms()
        {
            // Replaces TempFirearms with the pending transfers and binds them to firearmsGrid.
            TempFirearms = TempFirearm_Model.getAllPendingTransfer(dataAccess, 0);

            datagridview_helper.setDataSourceForDataGridViewDisplay(firearmsGrid, TempFirearms);
        }

        private void OnGridCellClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Selection and DataSource are cleared before the reload, so the grid shows only the
            // fresh list.
            grid.ClearSelection();
            grid.DataSource = null;

            LoadFirearms();
        }

        private void OnGridRefresh(object sender, EventArgs e)
        {
            grid.ClearSelection();
            grid.DataSource = null;

            LoadFirearms();
        }

        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit dispose, not during
            // finalization.
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }

            base.Dispose(disposing);
        }
    }
}
