/*
 * Checks and completes a form record's NTN and signatures before it is kept, then saves the record
 * through dataAccess.SaveF4473. ValidateAndSign and CaptureSignatures return false to stop the
 * caller and true to let it go on. When Global.UsingATF is off, both simply return true, and
 * CaptureSignatures saves the record first. Both read and replace the shared currentRecord field,
 * and CaptureSignatures raises errorCount each time it shows a PopUp alert. The remaining members
 * clear grid selections and release designer components.
 */
using System;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using TelvoLio.Models;
using TelvoLio.Signing;

namespace TelvoLio.LEEP
{
    public partial class NICSFormCO : OfficeForm
    {

        #region ValidateAndSign
        /// <summary>
        /// Returns true when ATF is off or the record's NTN already ends with a dash, and otherwise
        /// prompts once for it; for example "123-" passes untouched, while "123" or an empty value
        /// opens GetNTN.
        /// </summary>
        bool ValidateAndSign()
        {
            if (!Global.UsingATF)
                return true;

            // Ask for the NTN when it is missing or does not end with a dash "-"
            if (string.IsNullOrEmpty(currentRecord.coLoanId) || currentRecord.coLoanId.Substring(currentRecord.coLoanId.Length - 1) != "-")
            {
                GetNTN gntn = new GetNTN(currentRecord.coLoanId);
                try
                {
                    DialogResult dr = gntn.ShowDialog();
                    DateTime ntnDate = currentRecord.co_ntn_date;
                    // Keeps an existing NTN date and stamps the current time only when none was
                    // set (the default DateTime).
                    currentRecord.co_ntn_date = ntnDate == default(DateTime) ? DateTime.Now : currentRecord.co_ntn_date;
                    currentRecord.coLoanId = gntn.ntn;

                    // The record is saved with the dialog's value before that value is checked, so
                    // a value without the trailing dash is still stored.
                    bool save = dataAccess.SaveF4473(currentRecord);

                    // A value that still lacks the trailing dash, including an empty one, fails
                    // validation.
                    if (string.IsNullOrEmpty(gntn.ntn) || gntn.ntn.Substring(gntn.ntn.Length - 1) != "-")
                    {
                        return false;
                    }
                }
                finally
                {
                    // The dialog is disposed on every path, including the early return of false.
                    if (gntn != null)
                        gntn.Dispose();
                }
            }
            return true;
        }
        #endregion

        #region CaptureSignatures
        /// <summary>
        /// Returns false when a required buyer or seller signature is out of date or not captured;
        /// otherwise saves currentRecord and returns true.
        /// </summary>
        bool CaptureSignatures()
        {
            if (!Global.UsingSignaturePad)
            {
                if (Global.UsingATF)
                {
                    // Without a pad the date cannot be refreshed here, so a buyer signature dated
                    // yesterday (earlier than today at midnight) fails, while any time today
                    // passes.
                    if (currentRecord.buyer_signature_date < DateTime.Now.Date)
                    {
                        errorCount++;
                        new PopUp(StringTable.Get(34283), errorCount, 0, 15000, eDesktopAlertColor.Default, eAlertPosition.BottomRight).Show();
                        return false;
                    }
                }
            }

            if (Global.UsingSignaturePad)
            {
                if (Global.UsingATF)
                {
                    // With a pad, a stale buyer date triggers a recapture instead of an immediate
                    // failure; a current buyer date skips both the buyer and the seller steps.
                    if (currentRecord.buyer_signature_date < DateTime.Now.Date)
                    {
                        errorCount++;
                        new PopUp(StringTable.Get(34463), errorCount, 0, 15000, eDesktopAlertColor.Default, eAlertPosition.BottomRight).Show();

                        using (CaptureSignature buyerSignature = new CaptureSignature(SignatureType.Transferee_4473_Initial, currentRecord.id, false))
                        {
                            buyerSignature.ShowDialog();
                            if (!buyerSignature.signatureCaptured)
                            {
                                errorCount++;
                                new PopUp(StringTable.Get(34534), errorCount, 0, 15000, eDesktopAlertColor.Default, eAlertPosition.BottomRight).Show();
                                return false;
                            }
                            // The dialog's record replaces the form's, so the seller check and the
                            // final save use the signed copy.
                            currentRecord = buyerSignature.currentF4473;
                            errorCount++;
                            new PopUp(StringTable.Get(34641), errorCount, 0, 15000, eDesktopAlertColor.Default, eAlertPosition.BottomRight).Show();
                        }

                        using (SellerSignature sellerCheck = new SellerSignature(currentRecord))
                        {
                            DialogResult sellerResult = sellerCheck.ShowDialog();
                            // A new seller signature is needed when the seller confirmed in the
                            // dialog differs from the record's user or asks to recapture.
                            if (sellerCheck.user_id != currentRecord.user_id || sellerCheck.recapture)
                            {
                                using (CaptureSignature sellerSignature = new CaptureSignature(SignatureType.Transferor_4473, currentRecord.id, false))
                                {
                                    sellerSignature.ShowDialog();
                                    if (!sellerSignature.signatureCaptured)
                                    {
                                        errorCount++;
                                        new PopUp(StringTable.Get(34718), errorCount, 0, 15000, eDesktopAlertColor.Default, eAlertPosition.BottomRight).Show();
                                        return false;
                                    }
                                    currentRecord = sellerSignature.currentF4473;
                                    errorCount++;
                                    new PopUp(StringTable.Get(34827), errorCount, 0, 15000, eDesktopAlertColor.Default, eAlertPosition.BottomRight).Show();
                                }
                            }
                            else
                            {
                                // Same seller and no recapture: only the seller date moves to
                                // today, without capturing again.
                                currentRecord.seller_signature_date = DateTime.Today;
                            }
                        }
                    }
                }
            }

            // Reached on every path that did not return false, including when ATF or the signature
            // pad is off.
            bool save = dataAccess.SaveF4473(currentRecord);
            return true;
        }
        #endregion

        /// <summary>
        /// Clears the cell selection of both data grids.
        /// </summary>
        private void RefreshGrids(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Both handlers do the same work and differ only in the event argument type they
            // accept.
            recordGrid.ClearSelection();
            detailGrid.ClearSelection();
        }

        /// <summary>
        /// Clears the cell selection of both data grids.
        /// </summary>
        private void RefreshGridsFromEvent(object sender, EventArgs e)
        {
            recordGrid.ClearSelection();
            detailGrid.ClearSelection();
        }

        /// <summary>
        /// Clean-up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on explicit disposal, not when called from a
            // finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
