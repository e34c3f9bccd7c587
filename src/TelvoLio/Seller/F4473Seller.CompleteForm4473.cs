/*
 * Runs the last step of a Form 4473 sale, where a Yes/No prompt chooses between saving a PDF and
 * printing NFA Form 4 documents for each pending firearm. Every path resets the fax status fields
 * and calls SaveRecord before it produces anything. When a signature pad and the sale database are
 * both configured, the PDF path hands off to CaptureSignatures instead. That method runs the
 * transferee dialog and then the transferor dialog, replacing currentForm with each dialog's
 * updated copy. The print path gathers NFA details once into nfaInfo and responsiblePersons and
 * reuses them for every pending firearm.
 */
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using TelvoLio.Models;
using TelvoLio.NFA;
using TelvoLio.Signing;
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace TelvoLio.Seller
{
    public partial class F4473Seller : OfficeForm
    {
        /// <summary>
        /// Returns true when the sale must stop because a signature is missing. Returns false when
        /// the form has a signature dated today, or when no sale database connection is configured.
        /// Without a pad it only checks and shows an alert; with a pad the two capture dialogs
        /// follow.
        /// </summary>
        private bool CaptureSignatures()
        {
            if (!Config.SignaturePadConnected && Config.SellDBConnection)
            {
                // A signature dated on an earlier day counts as missing, so a form signed
                // yesterday is rejected today.
                if (currentForm.form4473Signed == 0 || currentForm.form4473SignedDate.Date != DateTime.Now.Date)
                {
                    // alertCount goes up by one before every alert, and the new value is passed to
                    // each DesktopAlertMessage.
                    alertCount += 1;
                    new DesktopAlertMessage("Missing signature.", alertCount, 30 * 1000, 0, eDesktopAlertColor.Red, eAlertPosition.BottomLeft).Show();
                    return true;
                }
            }
            if (Config.SignaturePadConnected && Config.SellDBConnection)
            {
                if (currentForm.form4473Signed != 0 && currentForm.form4473SignedDate.Date == DateTime.Now.Date)
                {
                    return false;
                }
                alertCount += 1;
                new DesktopAlertMessage("Missing signature.", alertCount, 30 * 1000, 0, eDesktopAlertColor.Red, eAlertPosition.BottomLeft).Show();
                // The transferee dialog runs first, and if it fails the transferor is never asked.
                // Each dialog may update the record, so currentForm is replaced before the next
                // dialog opens with its ID.
                using (var buyerSignature = new CaptureSignature(SignatureType.Transferee_4473_Initial, currentForm.ID, true))
                {
                    DialogResult dialogResult = buyerSignature.ShowDialog();
                    if (buyerSignature.signatureCaptured == false)
                    {
                        //Signature not captured
                        alertCount += 1;
                        new DesktopAlertMessage("Signature not captured.", alertCount, 30 * 1000, 0, eDesktopAlertColor.Red, eAlertPosition.BottomLeft).Show();
                        return true;
                    }
                    //Signature success
                    alertCount += 1;
                    new DesktopAlertMessage("Signature captured.", alertCount, 30 * 1000, 0, eDesktopAlertColor.Red, eAlertPosition.BottomLeft).Show();
                    currentForm = buyerSignature.currentF4473;
                }
                using (var CaptureSignature = new CaptureSignature(SignatureType.Transferor_4473, currentForm.ID, true))
                {
                    DialogResult dialogResult = CaptureSignature.ShowDialog();
                    if (CaptureSignature.signatureCaptured == false)
                    {
                        //Signature not captured
                        alertCount += 1;
                        new DesktopAlertMessage("Signature not captured.", alertCount, 30 * 1000, 0, eDesktopAlertColor.Red, eAlertPosition.BottomLeft).Show();
                        return true;
                    }
                    //Signature success
                    alertCount += 1;
                    new DesktopAlertMessage("Signature captured.", alertCount, 30 * 1000, 0, eDesktopAlertColor.Red, eAlertPosition.BottomLeft).Show();
                    currentForm = CaptureSignature.currentF4473;
                }
            }
            // This line is also reached when the sale database is not connected, and then no
            // signature check is made.
            return false;
        }
        private bool CompleteForm4473()
        {
            bool returnValue = false;
            // The finalized flag is cleared on every call, whichever path follows.
            currentForm.form4473Finalized = 0;
            // Only firearms whose state is Pending, in any letter case, are counted, put on the
            // PDF or printed.
            List<TempFirearm_Model> firearms = tempFirearms.FindAll(p => p.state.Equals("Pending", StringComparison.OrdinalIgnoreCase));
            if (MessageBox.Show("Save as PDF?", "Save PDF", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
            {
                // With a pad, the record is saved and signatures are captured, but no PDF is made
                // here and false is returned. The result of CaptureSignatures is not used.
                if (Config.SignaturePadConnected && Config.SellDBConnection)
                {
                    statusModel.faxSent = 0;
                    statusModel.faxStatusMessage = string.Empty;
                    statusModel.date_sent = DateTime.Now.Date;

                    SaveRecord();
                    CaptureSignatures();
                    return returnValue;
                }
                currentForm.form4473SaleIdVerified = 1;
                currentForm.form4473SaleCompleted = 1;
                currentForm.form4473SaleSigned = 1;
                // Stores the pending count as text, so three pending firearms give "3".
                currentForm.form4473FirearmCount = Convert.ToString(Convert.ToInt32(firearms.Count));
                statusModel.faxSent = 0;
                statusModel.faxStatusMessage = string.Empty;
                statusModel.date_sent = DateTime.Now.Date;

                SaveRecord();
                // The PDF is built only when SaveFormFile reports success, but true is returned
                // either way.
                if (SaveFormFile())
                {
                    using (CreatePDF createPDF = new CreatePDF())
                    {
                        createPDF.create4473Form(this.currentForm, firearms, false, false);
                    }
                }
                returnValue = true;
            }
            else
            {
                statusModel.faxSent = 0;
                statusModel.faxStatusMessage = string.Empty;
                statusModel.date_sent = DateTime.Now.Date;

                SaveRecord();

                // NFA form indexes start at 1, so the second pending firearm gets index 2. This
                // path returns false.
                int nfaIndex = 1;
                foreach (TempFirearm_Model tempFirearm in firearms)
                {
                    PrintFirearmForm(tempFirearm, nfaIndex);
                    nfaIndex = nfaIndex + 1;
                }
            }
            return returnValue;
        }
        void PrintFirearmForm(TempFirearm_Model tempFirearm, int nfaIndex)
        {
            // NFA details are asked for only while nfaInfo is null, so the dialog normally appears
            // once and later firearms reuse its answers.
            if (this.nfaInfo == null)
            {
                using (NFAForm4Data2020 nfaForm4Data2020 = new NFAForm4Data2020(currentForm))
                {
                    DialogResult dialogResult = nfaForm4Data2020.ShowDialog();
                    nfaInfo = nfaForm4Data2020.NFA_Info;
                    responsiblePersons = nfaForm4Data2020.responsiblePersons;
                }
            }

            NFA_Forms_Model nfaForm;
            using (DataAccess da = new DataAccess())
            {
                // The form record is looked up by SelectedFirearmId and the index, not by the
                // tempFirearm passed in.
                nfaForm = da.GetNFAFormsModel(SelectedFirearmId, nfaIndex);
            }
            // Any exception is swallowed, whether it comes from building the path, deleting the
            // old file or creating the PDF, and including a null record. The caller's loop then
            // goes on with the next firearm.
            try
            {
                if (File.Exists(Path.Combine(nfaForm.ToolsFromA, nfaForm.ToolsFromB)))
                {
                    File.Delete(Path.Combine(nfaForm.ToolsFromA, nfaForm.ToolsFromB));
                }
                using (CreatePDF createPDF = new CreatePDF())
                {
                    createPDF.createForm4(this.currentForm, tempFirearm, this.nfaInfo, responsiblePersons, nfaIndex);
                }
            }
            catch { }
        }
        protected override void Dispose(bool disposing)
        {
            // components is disposed only on an explicit dispose and not from a finalizer; after
            // that the base form releases its own resources.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
