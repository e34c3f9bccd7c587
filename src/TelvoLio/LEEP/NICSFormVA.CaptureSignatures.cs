/*
 * Gates work on the current record behind an NTN-based status check and signature capture.
 * ValidateAndSave runs only when the estatusCheck setting is on and the record's ID status is set,
 * at most GOOD and the record is not yet complete. In that case it shows a dialog that collects an
 * NTN, stores the NTN on the record and starts the status check. CaptureSignatures treats
 * f4473_date as the start of a 300-second window and acts once that window has passed. With
 * authorizeMILVet off it alerts and stops; with it on it runs the transferee and seller signature
 * dialogs, replacing currentRecord with each signed copy and raising alertCode at each step. The
 * remaining members clear grid selections and release components.
 */
using TelvoLio.Models;
using TelvoLio.Signing;
using System;
using System.Data.Common;
using System.Windows.Forms;

namespace TelvoLio.LEEP
{
    public partial class NICSFormVA : DevComponents.DotNetBar.OfficeForm
    {
        /// <summary>
        /// Returns false when estatusCheck is off or when the NTN test below rejects the entered
        /// value; every other path returns true, including records outside the ID-status range.
        /// </summary>
        private bool ValidateAndSave()
        {
            if (!App.AppSettings.estatusCheck) { return false; }
            else if (currentRecord.F4473IDStatus != Form4473.F4473Education.NONE &&
                currentRecord.F4473IDStatus <= Form4473.F4473Education.GOOD && currentRecord.F4473Status < Form4473.F4473Statuses.complete)
            {
                GetNTN frm = new GetNTN(currentRecord);
                try
                {
                    var r = frm.ShowDialog();
                    // f4473_date is set to the current time only when save_date is still
                    // DateTime.MinValue; otherwise it keeps its own value. CaptureSignatures
                    // measures its 300-second window from this date.
                    currentRecord.f4473_date = (currentRecord.save_date == DateTime.MinValue ? DateTime.Now : currentRecord.f4473_date);
                    // The NTN is written and the status check started whatever result r the dialog
                    // returned.
                    DataAccess.UpdateF4473NTN(currentRecord, frm.ntn);
                    bool results = DataAccess.InitiateeSTATUSCheck(dataAccess, currentRecord);
                    // Returns false when no NTN was entered or when its last four characters are
                    // not "0000". The status check above has already run in either case. An NTN
                    // shorter than four characters also returns false.
                    if ((string.IsNullOrEmpty(frm.ntn) || (frm.ntn != null && (frm.ntn.Length < 4 || frm.ntn.Substring(frm.ntn.Length - 4) != "0000"))))
                    {
                        return false;
                    };
                }
                finally
                {
                    // Runs on every exit from the try, including the early return false, so the
                    // dialog is always released.
                    if (frm != null) ((IDisposable)frm).Dispose();
                }
            }
            return true;
        }

        /// <summary>
        /// Both setting branches apply the same window test. For example, with f4473_date at
        /// 10:00:00 the window ends at 10:05:00, and any time at or after that takes the branch.
        /// Without authorizeMILVet, a passed window shows an alert and returns true. Otherwise
        /// control falls through to the status check.
        /// </summary>
        private bool CaptureSignatures()
        {
            if (!App.AppSettings.authorizeMILVet)
            {
                if (App.AppSettings.estatusCheck)
                {
                    if (currentRecord.f4473_date.Add(new TimeSpan(0, 0, 300)) <= DateTime.Now)
                    {
                        alertCode = alertCode + 300000;
                        MessageBox.Show("ATF_NICS_Form.vb line 1167 - " + alertCode.ToString() + " - " + BackgroundValues.Value[68]);
                        return true;
                    }
                }
            }
            if (App.AppSettings.authorizeMILVet)
            {
                if (App.AppSettings.estatusCheck)
                {
                    if (currentRecord.f4473_date.Add(new TimeSpan(0, 0, 300)) <= DateTime.Now)
                    {
                        alertCode = alertCode + 300000;
                        MessageBox.Show("ATF_NICS_Form.vb line 1145 - " + alertCode.ToString() + ", " + BackgroundValues.Value[65] + "\r\n" + BackgroundValues.Value[66] + " - " + BackgroundValues.Value[67]);
                        // The transferee initial is captured first. If that dialog closes without
                        // a signature, the method returns false before any seller step runs.
                        CaptureSignature capsig = App.AppSettings.capSigForm(SignatureType.Transferee_4473_Initial, currentRecord.f4473_id, currentRecord.saved);
                        try
                        {
                            capsig.ShowDialog();
                            if (!capsig.signatureCaptured)
                            {
                                alertCode = alertCode + 300000;
                                MessageBox.Show("ATF_NICS_Form.vb line 1157 - " + alertCode.ToString() + " - " + BackgroundValues.Value[68]);
                                return false;
                            }
                            // currentRecord is swapped for the form's copy while the form is still
                            // alive, before finally disposes it, so later seller steps work on the
                            // signed record.
                            currentRecord = capsig.currentF4473;
                            alertCode = alertCode + 5000;
                            MessageBox.Show("ATF_NICS_Form.vb line 1163 - " + alertCode.ToString() + " - " + BackgroundValues.Value[69]);
                        }
                        finally
                        {
                            if (capsig != null) ((IDisposable)capsig).Dispose();
                        }
                        SellerSignature selSignForm = App.AppSettings.getSellerSignature(currentRecord);
                        try
                        {
                            DialogResult sellerSign = selSignForm.ShowDialog();
                            // A transferor signature is captured again when the seller form
                            // reports a user other than the logged-in one or requests recapture.
                            // Otherwise the seller unlock flag is cleared by passing false.
                            if (selSignForm.user_id != Login.LoggedInUser.ID || selSignForm.recapture)
                            {
                                CaptureSignature sellerSignature = App.AppSettings.capSigForm(SignatureType.Transferor_4473, currentRecord.f4473_id, currentRecord.saved);
                                try
                                {
                                    sellerSignature.ShowDialog();
                                    if (!sellerSignature.signatureCaptured)
                                    {
                                        alertCode = alertCode + 300000;
                                        MessageBox.Show("ATF_NICS_Form.vb line 1179 - " + alertCode.ToString() + " - " + BackgroundValues.Value[70]);
                                        return false;
                                    }
                                    currentRecord = sellerSignature.currentF4473;
                                    alertCode = alertCode + 5000;
                                    MessageBox.Show("ATF_NICS_Form.vb line 1185 - " + alertCode.ToString() + " - " + BackgroundValues.Value[71]);
                                }
                                finally
                                {
                                    if (sellerSignature != null) ((IDisposable)sellerSignature).Dispose();
                                }
                            }
                            else
                            {
                                DataAccess.UpdateF4473UnlockSeller(currentRecord, false);
                            }
                        }
                        finally
                        {
                            if (selSignForm != null) ((IDisposable)selSignForm).Dispose();
                        }
                    }
                }
            }
            // Reached whenever no earlier branch returned, including after both signatures
            // succeed. The status check starts on whichever record currentRecord now holds.
            bool results = DataAccess.InitiateeSTATUSCheck(dataAccess, currentRecord);
            return false;
        }

        /// <summary>
        /// Both handlers clear the selection on both grids, so neither grid keeps a highlighted row
        /// after the event.
        /// </summary>
        private void ClearGridsOnCellMouse(object sender, DataGridViewCellMouseEventArgs e)
        {
            secondaryGrid.ClearSelection();
            primaryGrid.ClearSelection();
        }

        private void ClearGridsOnEvent(object sender, EventArgs e)
        {
            secondaryGrid.ClearSelection();
            primaryGrid.ClearSelection();
        }

        /// <summary>
        /// Designer components are released only on an explicit dispose call; the base form then
        /// finishes its own cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
