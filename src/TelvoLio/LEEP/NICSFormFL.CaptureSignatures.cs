/*
 * Runs dialog-driven checks on the NICS form's shared currentRecord field and reports each outcome
 * as a boolean read from a ResourceBlob integer, where non-zero means true. CanSubmitForm can
 * prompt for a new ntn, and CaptureSignatures can collect signatures in a fixed order: the
 * Transferee initial first, then the seller step. Each step replaces or updates currentRecord, so
 * later steps work on the record that earlier steps produced, and both methods pass that record to
 * dataAccess.NICSCheckAllow. alertCounter keeps growing across the alerts these methods show.
 */
using System;
using System.Text;
using System.Data;
using System.Windows.Forms;
using TelvoLio.Models;
using TelvoLio.Signing;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar.Metro;
using PdfExport;

namespace TelvoLio.LEEP
{
    public partial class NICSFormFL : DevComponents.DotNetBar.OfficeForm
    {
        /// <summary>
        /// Outside the gunshop build this returns a blob flag at once. In the gunshop build the
        /// GetNTN prompt opens only when the stored ntn is empty or ends with the string at
        /// StringTable 34280; any other ntn goes straight to the final flag.
        /// </summary>
        private bool CanSubmitForm()
        {
            if (!Common.IsGunshopVersion())
                return (ResourceBlob.ReadInt32(22840) != 0);
            else
            {
                // A non-empty ntn shorter than the length read from the blob is not treated as
                // carrying the suffix.
                if (string.IsNullOrEmpty(currentRecord.ntn) ||
                    (currentRecord.ntn.Length >= ResourceBlob.ReadInt32(22844) &&
                    currentRecord.ntn.Substring(currentRecord.ntn.Length - ResourceBlob.ReadInt32(22844)) ==
                        StringTable.GetString(34280)))
                {
                    // The dialog starts from the stored ntn, and the finally block disposes it
                    // even when the inner return leaves the try.
                    GetNTN formNTN = new GetNTN(currentRecord.ntn);

                    try
                    {
                        // The record takes whatever ntn the dialog holds after it closes,
                        // whichever way it was closed.
                        DialogResult dlgresult = formNTN.ShowDialog();

                        DateTime etsDate = currentRecord.LE_etsNTNdate;

                        // An existing LE_etsNTNdate is kept; DateTime.Now is chosen only when it
                        // is still unset.
                        currentRecord.LE_etsNTNdate = etsDate == default(DateTime) ?
                            DateTime.Now : currentRecord.LE_etsNTNdate;

                        // The ntn is written back before NICSCheckAllow runs, so the check sees
                        // the new value together with the date set above.
                        currentRecord.ntn = formNTN.ntn;

                        bool allowed = dataAccess.NICSCheckAllow(currentRecord);

                        // The returned ntn gets the same empty-or-suffix test as the stored one,
                        // with the suffix length read from its own blob offset; a non-empty value
                        // shorter than that length is not treated as carrying the suffix.
                        if (string.IsNullOrEmpty(formNTN.ntn) ||
                            (formNTN.ntn.Length >= ResourceBlob.ReadInt32(22848) &&
                            formNTN.ntn.Substring(formNTN.ntn.Length - ResourceBlob.ReadInt32(22848)) ==
                                StringTable.GetString(34280)))
                            return (ResourceBlob.ReadInt32(22852) != 0);
                    }
                    finally
                    {
                        formNTN?.Dispose();
                    }
                }

                // This line is reached when the stored ntn was usable from the start, or when the
                // dialog returned a non-empty ntn without the suffix.
                return (ResourceBlob.ReadInt32(22856) != 0);
            }
        }

        private bool CaptureSignatures()
        {

            // Only a gunshop build that is not Special1 takes this branch. For a form entered on
            // an earlier day it shows an alert and returns a blob flag, and no signature is
            // captured.
            if (!Common.IsSpecial1Version())
            {
                if (Common.IsGunshopVersion())
                {
                    // The entry date is compared with midnight today. An entry from today at 09:00
                    // passes, while one from yesterday at 23:59 takes the alert path.
                    if (currentRecord.form_entry_date < DateTime.Now.Date)
                    {
                        // alertCounter is raised before each alert and then handed to it, so each
                        // alert receives the running total at the moment it is shown.
                        alertCounter += ResourceBlob.ReadInt32(22860);

                        new DesktopAlertMessage(StringTable.GetString(34283), alertCounter,
                            ResourceBlob.ReadInt32(22864), ResourceBlob.ReadInt32(22868),
                            eDesktopAlertColor.Blue, eAlertPosition.BottomRight).Show();

                        return (ResourceBlob.ReadInt32(22880) != 0);
                    }
                }
            }

            // In the Special1 gunshop build the same past-date test starts the signature sequence
            // instead. Entries made today skip it and go straight to the final check.
            if (Common.IsSpecial1Version() && Common.IsGunshopVersion())
            {
                if (currentRecord.form_entry_date < DateTime.Now.Date)
                {
                    alertCounter += ResourceBlob.ReadInt32(22884);

                    new DesktopAlertMessage(StringTable.GetString(34463), alertCounter,
                        ResourceBlob.ReadInt32(22888), ResourceBlob.ReadInt32(22892),
                        eDesktopAlertColor.Blue, eAlertPosition.BottomRight).Show();

                    var signForm = new CaptureSignature(SignatureType.Transferee_4473_Initial, currentRecord.form_id,
                        ResourceBlob.ReadInt32(22908) != 0);

                    try
                    {
                        signForm.ShowDialog();

                        // If the Transferee capture is cancelled, the method returns here and the
                        // seller step never runs.
                        if (!signForm.signatureCaptured)
                        {
                            alertCounter += ResourceBlob.ReadInt32(22912);
                            new DesktopAlertMessage("NICSFormFLSellerCaptureCancelledFL501", alertCounter,
                                ResourceBlob.ReadInt32(22916), ResourceBlob.ReadInt32(22920),
                                eDesktopAlertColor.Red, eAlertPosition.BottomRight).Show();

                            return (ResourceBlob.ReadInt32(22932) != 0);
                        }

                        else
                        {
                            // The signature form's copy of the record replaces currentRecord, so
                            // GetSellerSignature below builds from the record that holds the new
                            // signature.
                            currentRecord = signForm.currentF4473;

                            alertCounter += ResourceBlob.ReadInt32(22936);
                            new DesktopAlertMessage("NICSFormFLSellerSignCapturedFL502", alertCounter,
                                ResourceBlob.ReadInt32(22940), ResourceBlob.ReadInt32(22944),
                                eDesktopAlertColor.Blue, eAlertPosition.BottomRight).Show();
                        }
                    }
                    finally
                    {
                        signForm?.Dispose();
                    }

                    var sellerSignature = SellerSignature.GetSellerSignature(currentRecord);

                    try
                    {
                        DialogResult dlgresult = sellerSignature.ShowDialog();

                        // A Transferor signature is captured when the seller dialog reports a user
                        // other than the record's user_id, or when it asks for a recapture.
                        // Otherwise only seller_sign_method is set.
                        if (sellerSignature.user_id != currentRecord.user_id || sellerSignature.recapture)
                        {
                            // The signForm variable is reused here; the first instance was already
                            // disposed in the earlier finally.
                            signForm = new CaptureSignature(SignatureType.Transferor_4473, currentRecord.form_id,
                                ResourceBlob.ReadInt32(22960) != 0);

                            try
                            {
                                signForm.ShowDialog();

                                if (!signForm.signatureCaptured)
                                {
                                    alertCounter += ResourceBlob.ReadInt32(22964);
                                    new DesktopAlertMessage("NICSFormFLSellerSignOverrideCancelledFL503", alertCounter,
                                        ResourceBlob.ReadInt32(22968), ResourceBlob.ReadInt32(22972),
                                        eDesktopAlertColor.Red, eAlertPosition.BottomRight).Show();

                                    // Returning here still runs both finally blocks, which dispose
                                    // this signForm and then sellerSignature.
                                    return (ResourceBlob.ReadInt32(22984) != 0);
                                }

                                else
                                {
                                    currentRecord = signForm.currentF4473;
                                    alertCounter += ResourceBlob.ReadInt32(22988);
                                    new DesktopAlertMessage("NICSFormFLSellerSignOverrideCapturedFL504", alertCounter,
                                        ResourceBlob.ReadInt32(22992), ResourceBlob.ReadInt32(22996),
                                        eDesktopAlertColor.Blue, eAlertPosition.BottomRight).Show();
                                }
                            }
                            finally
                            {
                                signForm?.Dispose();
                            }
                        }
                        else
                            currentRecord.seller_sign_method = StringResources.SignMethodNegativeSellerMethodText();
                    }
                    finally
                    {
                        sellerSignature?.Dispose();
                    }
                }
            }

            // Every path that does not return early ends here, including non-gunshop builds and
            // forms entered today.
            bool allowed = dataAccess.NICSCheckAllow(currentRecord);

            return (ResourceBlob.ReadInt32(23008) != 0);

        }

        /// <summary>
        /// There are two handlers with different signatures, so the same selection clearing can be
        /// wired to a cell mouse event and to any plain EventArgs event.
        /// </summary>
        private void RefreshGrids(object sender, DataGridViewCellMouseEventArgs e)
        {
            dataGrid.ClearSelection();
            dataGrid2.ClearSelection();
        }

        private void RefreshGrids2(object sender, EventArgs e)
        {
            dataGrid.ClearSelection();
            dataGrid2.ClearSelection();
        }

        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit dispose, not during
            // finalization; base.Dispose runs in both cases.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
