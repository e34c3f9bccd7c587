/*
 * Runs the signature and number checks for a firearm transfer record held in currentRecord, and
 * refreshes the temporary firearms grid. TryProcessNtn and CaptureSignatures each read the shared
 * General_Class flags. They may replace or update currentRecord from modal dialogs and then write
 * it back through dataAccess.SaveF4473. CaptureSignatures takes the purchaser's signature before
 * the seller's, because the seller dialog is built from the record as it stands after the
 * purchaser step. Both grid event handlers unbind dataGrid and then reload detailGrid from
 * temporary firearm data.
 */
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using TelvoLio.Models;
using TelvoLio.Signing;
using System;
using System.Windows.Forms;

namespace TelvoLio.LEEP
{
    public partial class NICSFormTN : OfficeForm
    {
        /// <summary>
        /// Returns true at once unless isTrainingMode is set. Otherwise it opens GetNTN when the
        /// stored ntn looks unset and returns false if the entered value still looks unset. For
        /// example, "12990000" ends in "990000", so the dialog opens.
        /// </summary>
        private bool TryProcessNtn()
        {
            if (!Classes.General_Class.isTrainingMode)
                return true;
            #region Validation
            // An empty number or one ending in "990000" is treated as not yet entered, so the user
            // is prompted. A non-blank value shorter than six characters does not end in it.
            if (String.IsNullOrWhiteSpace(currentRecord.ntn) || (currentRecord.ntn.Length >= 6 && currentRecord.ntn.Substring(currentRecord.ntn.Length - 6).Equals("990000")))
            {
                GetNTN ntn = new GetNTN(currentRecord.ntn);
                try
                {
                    DialogResult r = ntn.ShowDialog();

                    // Keeps an existing ntnDate and only stamps the current time when the stored
                    // date is unset.
                    currentRecord.ntnDate = currentRecord.ntnDate == default(DateTime) ? DateTime.Now : currentRecord.ntnDate;
                    // The record is saved before the new value is tested, so a blank or
                    // placeholder entry is still written.
                    currentRecord.ntn = ntn.ntn;

                    bool success = dataAccess.SaveF4473(currentRecord);

                    // Uses the same test as the entry condition, so false tells the caller that
                    // the number is still missing.
                    if (String.IsNullOrWhiteSpace(ntn.ntn) || (ntn.ntn.Length >= 6 && ntn.ntn.Substring(ntn.ntn.Length - 6).Equals("990000")))
                        return false;
                }
                finally
                {
                    // Disposing in finally releases the dialog on every path, including the early
                    // false return.
                    if (ntn != null)
                        ntn.Dispose();
                }
            }
            #endregion

            return true;
        }

        /// <summary>
        /// Returns false only when a capture dialog closes without a signature. Every other path
        /// returns true, and all of them save at the end except the one at the early return below.
        /// </summary>
        private bool CaptureSignatures()
        {
            // The isTraining flag chooses the branch. Both branches act only when isTrainingMode
            // is set and purchaserSigDate is not today's date.
            if (!Classes.General_Class.isTraining)
            {
                if (Classes.General_Class.isTrainingMode)
                {
                    // The comparison is against today at midnight, so a stored date that carries a
                    // time of day never counts as today.
                    if (currentRecord.purchaserSigDate != DateTime.Now.Date)
                    {
                        alertCount = alertCount + 1;
                        Classes.PersonnelAccess.desktopAlert(Classes.LangAccess.getString("ALERT_CAP_TYPE"), alertCount, 10, 350, DevComponents.DotNetBar.Controls.eDesktopAlertColor.Green, DevComponents.DotNetBar.Controls.eAlertPosition.BottomRight).Show();
                        // This path returns before SaveF4473, so the record is left unsaved.
                        return true;
                    }
                }
            }
            else
            {
                #region Process Signatures
                if (Classes.General_Class.isTrainingMode)
                {
                    if (currentRecord.purchaserSigDate != DateTime.Now.Date)
                    {
                        alertCount = alertCount + 1;
                        Classes.PersonnelAccess.desktopAlert(Classes.LangAccess.getString("ALERT_SIG_REQUIRED"), alertCount, 10, 350, DevComponents.DotNetBar.Controls.eDesktopAlertColor.Green, DevComponents.DotNetBar.Controls.eAlertPosition.BottomRight).Show();

                        // The purchaser signs first as Transferee_4473_Initial, and the capture is
                        // keyed by the record's firearmsBackgroundCheckUniqueId.
                        CaptureSignature cs = new CaptureSignature(Signing.SignatureType.Transferee_4473_Initial, currentRecord.firearmsBackgroundCheckUniqueId, false);
                        try
                        {
                            DialogResult r = cs.ShowDialog();

                            if (!cs.signatureCaptured)
                            {
                                alertCount = alertCount + 1;
                                Classes.PersonnelAccess.desktopAlert(Classes.LangAccess.getString("ALERT_NO_SIG"), alertCount, 10, 350, DevComponents.DotNetBar.Controls.eDesktopAlertColor.Green, DevComponents.DotNetBar.Controls.eAlertPosition.BottomRight).Show();
                                return false;
                            }
                            // The record is replaced by the dialog's copy, so the seller step and
                            // the final save use what the dialog produced.
                            currentRecord = cs.currentF4473;

                            alertCount = alertCount + 1;
                            Classes.PersonnelAccess.desktopAlert(Classes.LangAccess.getString("ALERT_CAP_TYPE"), alertCount, 10, 350, DevComponents.DotNetBar.Controls.eDesktopAlertColor.Green, DevComponents.DotNetBar.Controls.eAlertPosition.BottomRight).Show();
                        }
                        finally
                        {
                            if (cs != null)
                                cs.Dispose();
                        }

                        // The seller dialog is built from the record that now holds the
                        // purchaser's capture.
                        SellerSignature SellerSig = Classes.F4473Access.SellerSigInsert(currentRecord);
                        try
                        {
                            DialogResult r = SellerSig.ShowDialog();

                            // A second capture as Transferor_4473 runs when the seller dialog
                            // reports a different user_id from the record's, or asks for
                            // recapture. Otherwise only sellerSigDate is stamped.
                            if (SellerSig.user_id != currentRecord.user_id || SellerSig.recapture == true)
                            {
                                CaptureSignature cs2 = new CaptureSignature(Signing.SignatureType.Transferor_4473, currentRecord.firearmsBackgroundCheckUniqueId, false);
                                try
                                {
                                    r = cs2.ShowDialog();

                                    if (!cs2.signatureCaptured)
                                    {
                                        alertCount = alertCount + 1;
                                        Classes.PersonnelAccess.desktopAlert(Classes.LangAccess.getString("ALERT_NO_SIG"), alertCount, 10, 350, DevComponents.DotNetBar.Controls.eDesktopAlertColor.Green, DevComponents.DotNetBar.Controls.eAlertPosition.BottomRight).Show();
                                        return false;
                                    }
                                    // As with the purchaser step, the captured record replaces
                                    // currentRecord before the seller alert is shown.
                                    currentRecord = cs2.currentF4473;

                                    alertCount = alertCount + 1;
                                    Classes.PersonnelAccess.desktopAlert(Classes.LangAccess.getString("ALERT_SELLER_CAP"), alertCount, 10, 350, DevComponents.DotNetBar.Controls.eDesktopAlertColor.Green, DevComponents.DotNetBar.Controls.eAlertPosition.BottomRight).Show();
                                }
                                finally
                                {
                                    if (cs2 != null)
                                    {
                                        cs2.Dispose();
                                    }
                                }
                            }
                            else
                            {
                                // DateTime.Today has no time of day.
                                currentRecord.sellerSigDate = DateTime.Today;
                            }
                        }
                        finally
                        {
                            if (SellerSig != null)
                            {
                                SellerSig.Dispose();
                            }
                        }
                    }
                }
                #endregion
            }
            dataAccess.SaveF4473(currentRecord);

            return true;
        }

        private void LoadTempFirearms()
        {
            // Loads with ID 0 and keeps the result in tempFirearms before binding it to
            // detailGrid.
            tempFirearms = dataAccess.GetTempFirearmsByID(0);
            Classes.TempFirearmsGridAccess.populateDataGrid(detailGrid, tempFirearms);
        }

        private void OnGridCellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Clearing the selection and setting DataSource to null unbinds dataGrid before
            // detailGrid is reloaded. Both handlers perform the same steps.
            dataGrid.ClearSelection();
            dataGrid.DataSource = null;
            LoadTempFirearms();
        }

        private void OnGridRefreshRequested(object sender, System.EventArgs e)
        {
            dataGrid.ClearSelection();
            dataGrid.DataSource = null;
            LoadTempFirearms();
        }

        protected override void Dispose(bool disposing)
        {
            // Owned components are released only on an explicit dispose, and the base class is
            // called in either case.
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }

            base.Dispose(disposing);
        }
    }
}
