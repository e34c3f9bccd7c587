/*
 * Checks a form record before it goes further. RunNicsCheck makes sure the record's ntn value ends
 * with a required suffix, asking for it through a GetNTN dialog when dealer restriction access is
 * on. CaptureSignatures handles records whose transferor completed date is already past. Both read
 * and replace the shared currentRecord and save it through dataAccess.UpdateNextF4473Number.
 * CaptureSignatures also raises the shared errorCount by 5 before each desktop alert. The other
 * members clear both grids' selections and dispose designer components.
 */
using System;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using TelvoLio.Models;
using TelvoLio.Signing;

namespace TelvoLio.LEEP
{
    public partial class NICSFormUT : OfficeForm
    {
        /// <summary>
        /// An ntn must end with this suffix, matched ordinally and so case-sensitively, for
        /// RunNicsCheck to pass.
        /// </summary>
        private const string NtnSuffix = "NTN_SUFFIX";

        /// <summary>
        /// Returns true when restriction access is off or the ntn already has the suffix. Otherwise
        /// the dialog's value is saved to the record whatever it holds, and the method returns
        /// false unless that value has the suffix.
        /// </summary>
        private bool RunNicsCheck()
        {
            if (LEEPSettings.DealerRestrictionAccess) 
            {
                if (string.IsNullOrEmpty(currentRecord.ntn) || !currentRecord.ntn.EndsWith(NtnSuffix, StringComparison.Ordinal))
                {
                    GetNTN ntn = new GetNTN(currentRecord.ntn);

                    try
                    {
                        DialogResult dr = ntn.ShowDialog();

                        DateTime completedDate = currentRecord.transfereeCompletedDate;
                        // An unset (default) completed date is stamped with the current time; a
                        // date already set is kept.
                        currentRecord.transfereeCompletedDate = completedDate == default(DateTime) ? DateTime.Now : currentRecord.transfereeCompletedDate;

                        currentRecord.ntn = ntn.ntn;
                        // This save runs before the suffix check, so an empty or unsuffixed entry
                        // is still written.
                        dataAccess.UpdateNextF4473Number(currentRecord);

                        if (string.IsNullOrEmpty(ntn.ntn) || !ntn.ntn.EndsWith(NtnSuffix, StringComparison.Ordinal))
                        {
                            return false;
                        }
                    }
                    finally
                    {
                        // Runs on every exit path, including the early false return, so the dialog
                        // is always disposed.
                        if (ntn != null) { (ntn as IDisposable).Dispose(); }
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Acts only when restriction access is on and the transferor completed date is before
        /// today's date. Without recapture, it alerts and returns true without saving. With
        /// recapture, it takes new signatures and returns false if any signing dialog ends with
        /// nothing captured.
        /// </summary>
        private bool CaptureSignatures()
        {
            if (!LEEPSettings.RecaptureExpiredSignatures && LEEPSettings.DealerRestrictionAccess)
            {
                DateTime saleDate = currentRecord.transferorCompletedDate;
                DateTime currentDateTime = DateTime.Now;
                // Today's side is midnight, so yesterday 23:59 counts as past, while any time
                // today, including 00:00, does not.
                if (saleDate < currentDateTime.Date)
                {
                    errorCount += 5;
                    DesktopAlert.Show(Resources.GetFFLTip(195), errorCount, 5, eDesktopAlertColor.Red, eAlertPosition.BottomRight);
                    return true;
                }             
            }

            // Capture the Donor Signature
            if (LEEPSettings.RecaptureExpiredSignatures && LEEPSettings.DealerRestrictionAccess)
            {
                DateTime saleDate = currentRecord.transferorCompletedDate;
                DateTime currentDateTime = DateTime.Now;
                if (saleDate < currentDateTime.Date)
                {
                    errorCount += 5;
                    DesktopAlert.Show(Resources.GetFFLTip(196), errorCount, 5, eDesktopAlertColor.Gray, eAlertPosition.BottomRight);

                    using (TelvoLio.Signing.CaptureSignature captureForm = new TelvoLio.Signing.CaptureSignature(TelvoLio.Signing.SignatureType.Transferee_4473_Initial, currentRecord.accountNumber, true))
                    {
                        DialogResult dr = captureForm.ShowDialog();
                        if (captureForm.signatureCaptured == false)
                        {
                            errorCount += 5;
                            DesktopAlert.Show(Resources.GetFFLTip(197), errorCount, 5, eDesktopAlertColor.Red, eAlertPosition.BottomRight);
                            return false;
                        }
                        else
                        {
                            // The record from the signing form replaces currentRecord, so
                            // SellerSignature below is built from the updated record.
                            currentRecord = captureForm.currentF4473;

                            errorCount += 5;
                            DesktopAlert.Show(Resources.GetFFLTip(198), errorCount, 5, eDesktopAlertColor.Gray, eAlertPosition.BottomRight);
                        }
                    }

                    using (SellerSignature captureForm = new SellerSignature(currentRecord))
                    {
                        DialogResult dr = captureForm.ShowDialog();
                        // The transferor signature is taken again when the seller dialog's
                        // user_id, as a string, differs from the stored import user id, or when
                        // that dialog sets recapture.
                        if (captureForm.user_id.ToString() != currentRecord.forms_4473_import_userID || captureForm.recapture)
                        {
                            using (TelvoLio.Signing.CaptureSignature CaptureF4473 = new TelvoLio.Signing.CaptureSignature(TelvoLio.Signing.SignatureType.Transferor_4473, currentRecord.accountNumber, false))
                            {
                                DialogResult dr2 = CaptureF4473.ShowDialog();
                                if (CaptureF4473.signatureCaptured == false)
                                {
                                    errorCount += 5;
                                    DesktopAlert.Show(Resources.GetFFLTip(199), errorCount, 5, eDesktopAlertColor.Red, eAlertPosition.BottomRight);
                                    return false;
                                }
                                else
                                {
                                    currentRecord = CaptureF4473.currentF4473;

                                    errorCount += 5;
                                    DesktopAlert.Show(Resources.GetFFLTip(200), errorCount, 5, eDesktopAlertColor.Gray, eAlertPosition.BottomRight);
                                }
                            }
                        }
                        else
                            currentRecord.forms_4473_import_userID = "True";
                    }
                }
            }

            // Reached when restriction access is off, the date is not past, or every capture
            // succeeded; it saves whatever currentRecord now holds.
            dataAccess.UpdateNextF4473Number(currentRecord);
            return true;
        }

        /// <summary>
        /// This handler and the next do the same work; they differ only in their event signature.
        /// </summary>
        private void ClearGridsOnCellMouse(object sender, DataGridViewCellMouseEventArgs e)
        {
            dataGrid.ClearSelection();
            recordGrid.ClearSelection();
        }

        private void ClearGridsOnEvent(object sender, EventArgs e)
        {
            dataGrid.ClearSelection();
            recordGrid.ClearSelection();
        }

        protected override void Dispose(bool disposing)
        {
            // disposing is false on finalizer calls, so components are released only on explicit
            // disposal.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
