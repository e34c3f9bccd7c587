using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using DebenuPDFLibraryDLL1011;
using TelvoLio.Models;

namespace TelvoLio
{

    public partial class CreatePDF : IDisposable
    {
        /// <summary>
        /// Fills the 4473 template from the record and firearm list, saves it locked under
        /// Documents, appends continuation sheets past three firearms, then opens the file. Nothing
        /// is written or opened when the template fails to load. When signed is false, no signature
        /// image, buyer or recertification date, or background-check result is entered.
        /// </summary>
        public void create4473Form(F4473 f4473, List<TempFirearm_Model> firearms, bool signed, bool NFA = false)
        {
            double signatureWidth = 150, signatureHeight = 25;
            int left = 0, top = 0, numGuns = 0, numPages = 0;

            int transferAllowed;
            // The seller's signature and transfer date are printed only when at least one of these
            // five outcomes equals 1: proceed, later proceed, NFA exemption, permit exemption or
            // no resolution. Any other value, including 2, counts as not allowed.
            if (f4473.Nics_Proceed != 1 && f4473.Nics_Later_Proceed != 1 && f4473.Nfa_Exempt != 1 && f4473.Permit_Exempt != 1 && f4473.Nics_No_Resolution != 1)
            {
                transferAllowed = 0;
            }
            else
            {
                transferAllowed = 1;
            }
            bool canTransfer = transferAllowed != 0;

            // The suffix goes on the form's last-name line, but the file name below uses the bare
            // Last_Name.
            string lastName = string.IsNullOrEmpty(f4473.Suffix) ? f4473.Last_Name : string.Concat(f4473.Last_Name, " ", f4473.Suffix);

            // CreateDirectory succeeds when the folder already exists, so this check only skips a
            // needless call.
            if (!Directory.Exists(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), "Brightwater TelvoLio")))
            {
                Directory.CreateDirectory(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), "Brightwater TelvoLio"));
            }

            var frm4473Path = Path.Combine(Machine.Folders.ProgramPath, @"Forms\4473\ATF_Form_4473_8-25_Updated_-_Fillable_2024+.pdf");
            // The timestamp in the name goes down to the second, so two runs for the same record
            // get different files unless they fall in the same second.
            string filePath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), "Brightwater TelvoLio", Functions.SafeFileName(string.Format("4473_{2}_{1}_{0}.pdf", DateTime.Now.ToString("MM_dd_yyyy HH mm ss"), (object)f4473.ID, f4473.Last_Name)));

            // A file with this name is still open in a viewer if the delete fails. The user is
            // asked to close it and the delete is tried once more, so a second failure throws out
            // of this method before the template is loaded.
            if (File.Exists(filePath))
            {
                try
                {
                    File.Delete(filePath);
                }
                catch
                {
                    MessageBox.Show("Please close the existing form before continuing: " + filePath);
                    File.Delete(filePath);
                }
            }

            // A return of 1 means the template loaded; on any other value the method ends without
            // saving or opening anything.
            if (pdfLibrary.LoadFromFile(frm4473Path, "") == 1)
            {
                pdfLibrary.SetFormFieldValueByTitle("transactionNumber", f4473.Trans_Number);

                numGuns = firearms.Count;
                // Only the first three firearms fit on the main form, in fields numbered 0 to 2.
                // Those fields are left blank when fewer firearms are given.
                for (int row = 0; row < numGuns && row < 3; row += 1)
                {
                    var firearm = firearms[row];
                    // An importer, when present, shares the manufacturer box as "Manufacturer /
                    // Importer". Manufacturer, Model, Serial, FirearmType and Caliber are trimmed
                    // without a null check, so a null in any of them throws.
                    pdfLibrary.SetFormFieldValueByTitle("manufacturer" + row, string.IsNullOrEmpty(firearm.Importer) ? firearm.Manufacturer.Trim() : string.Concat(firearm.Manufacturer.Trim(), " / ", firearm.Importer.Trim()));
                    pdfLibrary.SetFormFieldValueByTitle("model" + row, firearm.Model.Trim());
                    pdfLibrary.SetFormFieldValueByTitle("serial" + row, firearm.Serial.Trim());
                    pdfLibrary.SetFormFieldValueByTitle("type" + row, firearm.FirearmType.Trim());
                    pdfLibrary.SetFormFieldValueByTitle("caliber" + row, firearm.Caliber.Trim());
                }

                pdfLibrary.SetFormFieldValueByTitle("totalFirearms", f4473.Total_Firearms);
                pdfLibrary.SetFormFieldValueByTitle("pawnRedemption", f4473.Pawn_Redemption.ToString());
                pdfLibrary.SetFormFieldValueByTitle("pawnDetails", f4473.Pawn_Details);
                pdfLibrary.SetFormFieldValueByTitle("privatePartyTransfer", f4473.Private_Party_Transfer.ToString());

                pdfLibrary.SetFormFieldValueByTitle("lastname", lastName);
                pdfLibrary.SetFormFieldValueByTitle("firstname", f4473.First_Name);
                pdfLibrary.SetFormFieldValueByTitle("middlename", f4473.Middle);
                pdfLibrary.SetFormFieldValueByTitle("address", f4473.Address);
                pdfLibrary.SetFormFieldValueByTitle("city", f4473.City);
                pdfLibrary.SetFormFieldValueByTitle("county", f4473.County);
                pdfLibrary.SetFormFieldValueByTitle("state", f4473.State);
                pdfLibrary.SetFormFieldValueByTitle("zip", f4473.Zip);
                pdfLibrary.SetFormFieldValueByTitle("cityLimits", f4473.City_Limits);
                pdfLibrary.SetFormFieldValueByTitle("birthCity", f4473.Birth_City);
                pdfLibrary.SetFormFieldValueByTitle("birthState", f4473.Birth_State);
                pdfLibrary.SetFormFieldValueByTitle("birthCountry", f4473.Birth_Country);
                pdfLibrary.SetFormFieldValueByTitle("heightFeet", f4473.Height_Feet);
                pdfLibrary.SetFormFieldValueByTitle("heightInches", f4473.Height_Inches);

                // Month and day are padded to two digits, so March 5 fills as "03" and "05"; the
                // year keeps all its digits.
                pdfLibrary.SetFormFieldValueByTitle("dobMonth", f4473.Date_of_Birth.Month.ToString("00"));
                pdfLibrary.SetFormFieldValueByTitle("dobDay", f4473.Date_of_Birth.Day.ToString("00"));
                pdfLibrary.SetFormFieldValueByTitle("dobYear", f4473.Date_of_Birth.Year.ToString());

                pdfLibrary.SetFormFieldValueByTitle("weight", f4473.Weight);
                pdfLibrary.SetFormFieldValueByTitle("sex", f4473.Sex);
                pdfLibrary.SetFormFieldValueByTitle("upin", f4473.Upin.ToString());
                // The same UPIN is written to two fields, one for each place the form asks for it.
                pdfLibrary.SetFormFieldValueByTitle("upin2", f4473.Upin.ToString());

                pdfLibrary.SetFormFieldValueByTitle("ethnicityHispanic", f4473.Hispanic.ToString());
                pdfLibrary.SetFormFieldValueByTitle("ethnicityNotHispanic", f4473.Not_Hispanic.ToString());
                pdfLibrary.SetFormFieldValueByTitle("raceAmericanIndian", f4473.American_Indian.ToString());
                pdfLibrary.SetFormFieldValueByTitle("raceAsian", f4473.Asian.ToString());
                pdfLibrary.SetFormFieldValueByTitle("raceBlack", f4473.Black.ToString());
                pdfLibrary.SetFormFieldValueByTitle("racePacificIslander", f4473.Pacific_Islander.ToString());
                pdfLibrary.SetFormFieldValueByTitle("raceWhite", f4473.White.ToString());

                pdfLibrary.SetFormFieldValueByTitle("citizenshipUS", f4473.Citizenship);
                pdfLibrary.SetFormFieldValueByTitle("citizenshipOther", f4473.Other_Citizenship);

                pdfLibrary.SetFormFieldValueByTitle("q21a", f4473.Question_21a.ToString());
                pdfLibrary.SetFormFieldValueByTitle("q21b", f4473.Question_21b.ToString());
                pdfLibrary.SetFormFieldValueByTitle("q21c", f4473.Question_21c.ToString());
                pdfLibrary.SetFormFieldValueByTitle("q21d", f4473.Question_21d.ToString());
                pdfLibrary.SetFormFieldValueByTitle("q21e", f4473.Question_21e.ToString());
                pdfLibrary.SetFormFieldValueByTitle("q21f", f4473.Question_21f.ToString());
                pdfLibrary.SetFormFieldValueByTitle("q21g", f4473.Question_21g.ToString());
                pdfLibrary.SetFormFieldValueByTitle("q21h", f4473.Question_21h.ToString());
                pdfLibrary.SetFormFieldValueByTitle("q21i", f4473.Question_21i.ToString());
                pdfLibrary.SetFormFieldValueByTitle("q21j", f4473.Question_21j.ToString());
                pdfLibrary.SetFormFieldValueByTitle("q21k", f4473.Question_21k.ToString());

                // The alien number is written only when set, which leaves the field blank instead
                // of empty text.
                if (f4473.Alien_Number != null)
                {
                    pdfLibrary.SetFormFieldValueByTitle("wb7", f4473.Alien_Number.ToString());
                }
                pdfLibrary.SetFormFieldValueByTitle("admissionNumber", f4473.Admission_Number);

                // The non-short-circuit & evaluates both sides, but both are plain bools, so the
                // result matches &&.
                if (f4473.Buyer_Signed == 1 & signed)
                {
                    // A missing or unreadable signature file is swallowed here, so the form is
                    // still saved, with the date filled in but no image.
                    try
                    {
                        Bitmap signatureImage = (Bitmap)Image.FromFile(f4473.Buyer_Signature);
                        // Making white transparent lets the form's line and text show through the
                        // signature's background.
                        signatureImage.MakeTransparent(Color.White);
                        int imageId = pdfLibrary.AddImageFromString(Functions.ImageToByteArray(signatureImage), 0);
                        pdfLibrary.SelectImage(imageId);
                        pdfLibrary.SelectPage(2);
                        // SetOrigin(1) measures positions from the top-left of the page, so a
                        // larger top value draws lower down. Every later image draw sets this
                        // again, since each one selects its own page.
                        pdfLibrary.SetOrigin(1);
                        left = 95;
                        top = 560;
                        // Each signature is drawn at a fixed spot: the buyer's at 95,560 on page
                        // 2, the recertification at 95,330 on page 3, and the seller's at 95,620
                        // on page 3. A template with a different layout would need all three
                        // changed.
                        pdfLibrary.DrawImage(left, top, signatureWidth, signatureHeight);
                    }
                    catch
                    {
                    }

                    // Both DateTime.MinValue and 1/1/1900 mean "no date", so every date field
                    // below is left blank for either one. DateTime.Parse reads "1/1/1900" under
                    // the current culture, and month-day or day-month order gives the same date
                    // there.
                    if (f4473.Buyer_Signature_Date != DateTime.MinValue)
                    {
                        if (f4473.Buyer_Signature_Date != DateTime.Parse("1/1/1900"))
                        {
                            pdfLibrary.SetFormFieldValueByTitle("buyerSignMonth", f4473.Buyer_Signature_Date.Month.ToString("00"));
                            pdfLibrary.SetFormFieldValueByTitle("buyerSignDay", f4473.Buyer_Signature_Date.Day.ToString("00"));
                            pdfLibrary.SetFormFieldValueByTitle("buyerSignYear", f4473.Buyer_Signature_Date.Year.ToString());
                        }
                    }
                }

                pdfLibrary.SetFormFieldValueByTitle("idInPerson", f4473.Id_In_Person.ToString());
                pdfLibrary.SetFormFieldValueByTitle("idLicense", f4473.Id_Drivers_License.ToString());
                pdfLibrary.SetFormFieldValueByTitle("idOther", f4473.Id_Other.ToString());
                pdfLibrary.SetFormFieldValueByTitle("idOtherType", f4473.Id_Other_Type);
                pdfLibrary.SetFormFieldValueByTitle("idIssuingAuthority", f4473.Id_Issuing_Authority);
                // The ID type and number share one field with a space between them. When only the
                // number is set, the field starts with a space.
                pdfLibrary.SetFormFieldValueByTitle("idNumber", string.Concat(f4473.Id_Type, " ", f4473.Id_Number));
                pdfLibrary.SetFormFieldValueByTitle("supplementalDocumentation", f4473.Supplemental_Documentation);

                if (f4473.Id_Expiration != DateTime.MinValue)
                {
                    if (f4473.Id_Expiration != DateTime.Parse("1/1/1900"))
                    {
                        pdfLibrary.SetFormFieldValueByTitle("idExpMonth", f4473.Id_Expiration.Month.ToString("00"));
                        pdfLibrary.SetFormFieldValueByTitle("idExpDay", f4473.Id_Expiration.Day.ToString("00"));
                        pdfLibrary.SetFormFieldValueByTitle("idExpYear", f4473.Id_Expiration.Year.ToString());
                    }
                }

                pdfLibrary.SetFormFieldValueByTitle("exceptionDocumentation", f4473.Exception_Documentation);
                pdfLibrary.SetFormFieldValueByTitle("nicsAgency", f4473.Nics_Agency);

                if (f4473.Nics_Contact_Date != DateTime.MinValue)
                {
                    if (f4473.Nics_Contact_Date != DateTime.Parse("1/1/1900"))
                    {
                        pdfLibrary.SetFormFieldValueByTitle("nicsContactDate", f4473.Nics_Contact_Date.ToString("MM/dd/yyyy"));
                    }
                }

                pdfLibrary.SetFormFieldValueByTitle("nicsTransactionNumber", f4473.Nics_Transaction_Number);
                pdfLibrary.SetFormFieldValueByTitle("stateTransactionNumber", f4473.State_Transaction_Number);

                // Without a signature, the check date, response number and every outcome box stay
                // blank, even though the transaction numbers above are always filled.
                if (signed)
                {
                    if (f4473.Nics_Date != DateTime.MinValue)
                    {
                        if (f4473.Nics_Date != DateTime.Parse("1/1/1900"))
                        {
                            pdfLibrary.SetFormFieldValueByTitle("nicsMonth", f4473.Nics_Date.Month.ToString("00"));
                            pdfLibrary.SetFormFieldValueByTitle("nicsDay", f4473.Nics_Date.Day.ToString("00"));
                            pdfLibrary.SetFormFieldValueByTitle("nicsYear", f4473.Nics_Date.Year.ToString());
                        }
                    }

                    pdfLibrary.SetFormFieldValueByTitle("nicsId", f4473.Nics_Response_Number);
                    pdfLibrary.SetFormFieldValueByTitle("nicsProceed", f4473.Nics_Proceed.ToString());
                    pdfLibrary.SetFormFieldValueByTitle("nicsDenied", f4473.Nics_Denied.ToString());
                    pdfLibrary.SetFormFieldValueByTitle("nicsCancelled", f4473.Nics_Cancelled.ToString());
                    pdfLibrary.SetFormFieldValueByTitle("nicsDelayed", f4473.Nics_Delayed.ToString());

                    if (f4473.Nics_Delayed_Date != DateTime.MinValue)
                    {
                        if (f4473.Nics_Delayed_Date != DateTime.Parse("1/1/1900"))
                        {
                            pdfLibrary.SetFormFieldValueByTitle("nicsDelayedDate", f4473.Nics_Delayed_Date.ToString("MM/dd/yyyy"));
                        }
                    }

                    pdfLibrary.SetFormFieldValueByTitle("nicsLaterProceed", f4473.Nics_Later_Proceed.ToString());

                    if (f4473.Nics_Later_Proceed_Date != DateTime.MinValue)
                    {
                        if (f4473.Nics_Later_Proceed_Date != DateTime.Parse("1/1/1900"))
                        {
                            pdfLibrary.SetFormFieldValueByTitle("nicsLaterProceedDate", f4473.Nics_Later_Proceed_Date.ToString("MM/dd/yyyy"));
                        }
                    }

                    pdfLibrary.SetFormFieldValueByTitle("nicsLaterDenied", f4473.Nics_Later_Denied.ToString());

                    if (f4473.Nics_Later_Denied_Date != DateTime.MinValue)
                    {
                        if (f4473.Nics_Later_Denied_Date != DateTime.Parse("1/1/1900"))
                        {
                            pdfLibrary.SetFormFieldValueByTitle("nicsLaterDeniedDate", f4473.Nics_Later_Denied_Date.ToString("MM/dd/yyyy"));
                        }
                    }

                    pdfLibrary.SetFormFieldValueByTitle("nicsLaterCancelled", f4473.Nics_Later_Cancelled.ToString());

                    if (f4473.Nics_Later_Cancelled_Date != DateTime.MinValue)
                    {
                        if (f4473.Nics_Later_Cancelled_Date != DateTime.Parse("1/1/1900"))
                        {
                            pdfLibrary.SetFormFieldValueByTitle("nicsLaterCancelledDate", f4473.Nics_Later_Cancelled_Date.ToString("MM/dd/yyyy"));
                        }
                    }

                    pdfLibrary.SetFormFieldValueByTitle("nicsNoResolution", f4473.Nics_No_Resolution.ToString());
                    pdfLibrary.SetFormFieldValueByTitle("nicsOverturned", f4473.Nics_Overturned.ToString());

                    if (f4473.Nics_Overturned_Date != DateTime.MinValue)
                    {
                        if (f4473.Nics_Overturned_Date != DateTime.Parse("1/1/1900"))
                        {
                            pdfLibrary.SetFormFieldValueByTitle("nicsOverturnedDate", f4473.Nics_Overturned_Date.ToString("MM/dd/yyyy"));
                        }
                    }

                    pdfLibrary.SetFormFieldValueByTitle("handgunMultipleSale", f4473.Handgun_Multiple_Sale.ToString());
                    pdfLibrary.SetFormFieldValueByTitle("rifleMultipleSale", f4473.Rifle_Multiple_Sale.ToString());
                    pdfLibrary.SetFormFieldValueByTitle("nfaNotified", f4473.Nfa_Notified.ToString());
                }

                pdfLibrary.SetFormFieldValueByTitle("permitIssuingState", f4473.Permit_Issuing_State);
                pdfLibrary.SetFormFieldValueByTitle("permitExempt", f4473.Permit_Exempt.ToString());
                pdfLibrary.SetFormFieldValueByTitle("nfaExempt", f4473.Nfa_Exempt.ToString());
                pdfLibrary.SetFormFieldValueByTitle("permitType", f4473.Permit_Type);

                if (f4473.Permit_Issue_Date != DateTime.MinValue)
                {
                    if (f4473.Permit_Issue_Date != DateTime.Parse("1/1/1900"))
                    {
                        pdfLibrary.SetFormFieldValueByTitle("permitIssueDate", f4473.Permit_Issue_Date.ToString("MM/dd/yyyy"));
                    }
                }

                if (f4473.Permit_Expiration_Date != DateTime.MinValue)
                {
                    if (f4473.Permit_Expiration_Date != DateTime.Parse("1/1/1900"))
                    {
                        pdfLibrary.SetFormFieldValueByTitle("permitExpirationDate", f4473.Permit_Expiration_Date.ToString("MM/dd/yyyy"));
                    }
                }

                pdfLibrary.SetFormFieldValueByTitle("permitNumber", f4473.Permit_Number);

                // The recertification signature is drawn 20 high instead of signatureHeight, to
                // fit a smaller box on page 3.
                if (f4473.Recertified == 1 & signed)
                {
                    try
                    {
                        Bitmap recertificationImage = (Bitmap)Image.FromFile(f4473.Recertification_Signature);
                        recertificationImage.MakeTransparent(Color.White);
                        int imageId = pdfLibrary.AddImageFromString(Functions.ImageToByteArray(recertificationImage), 0);
                        pdfLibrary.SelectImage(imageId);
                        pdfLibrary.SelectPage(3);
                        pdfLibrary.SetOrigin(1);
                        left = 95;
                        top = 330;
                        pdfLibrary.DrawImage(left, top, signatureWidth, 20);
                    }
                    catch
                    {
                    }

                    if (f4473.Recertification_Date != DateTime.MinValue)
                    {
                        if (f4473.Recertification_Date != DateTime.Parse("1/1/1900"))
                        {
                            pdfLibrary.SetFormFieldValueByTitle("recertMonth", f4473.Recertification_Date.Month.ToString("00"));
                            pdfLibrary.SetFormFieldValueByTitle("recertDay", f4473.Recertification_Date.Day.ToString("00"));
                            pdfLibrary.SetFormFieldValueByTitle("recertYear", f4473.Recertification_Date.Year.ToString());
                        }
                    }
                }

                pdfLibrary.SetFormFieldValueByTitle("storeName", f4473.Store_Name);
                pdfLibrary.SetFormFieldValueByTitle("fflNumber", f4473.Ffl_Number);
                pdfLibrary.SetFormFieldValueByTitle("employeeName", f4473.Trans_Employee);

                // The seller signs only when the transfer is allowed and a transaction number
                // exists. The transfer date is filled inside the same block, so a form that cannot
                // transfer never shows one.
                if (f4473.Seller_Signed == 1 & canTransfer)
                {
                    // This compares against empty text only, so a null transaction number still
                    // lets the seller's signature through.
                    if (f4473.Trans_Number != "")
                    {
                        try
                        {
                            Bitmap sellerImage = (Bitmap)Image.FromFile(f4473.Seller_Signature);
                            sellerImage.MakeTransparent(Color.White);
                            int imageId = pdfLibrary.AddImageFromString(Functions.ImageToByteArray(sellerImage), 0);
                            pdfLibrary.SelectImage(imageId);
                            pdfLibrary.SelectPage(3);
                            pdfLibrary.SetOrigin(1);
                            left = 95;
                            top = 620;
                            pdfLibrary.DrawImage(left, top, signatureWidth, signatureHeight);
                        }
                        catch
                        {
                        }

                        if (f4473.Trans_Date != DateTime.MinValue)
                        {
                            if (f4473.Trans_Date != DateTime.Parse("1/1/1900"))
                            {
                                pdfLibrary.SetFormFieldValueByTitle("transferMonth", f4473.Trans_Date.Month.ToString("00"));
                                pdfLibrary.SetFormFieldValueByTitle("transferDay", f4473.Trans_Date.Day.ToString("00"));
                                pdfLibrary.SetFormFieldValueByTitle("transferYear", f4473.Trans_Date.Year.ToString());
                            }
                        }
                    }
                }

                // Encryption comes after every field and image is written, and the save follows
                // it, so the file on disk carries these permission flags. Any field set after this
                // line would not land in the saved copy.
                pdfLibrary.Encrypt("", "", 1, pdfLibrary.EncodePermissions(1, 0, 0, 0, 0, 0, 0, 1));
                pdfLibrary.SaveToFile(filePath);

                // Continuation sheets are appended to the file after it is saved, so the main form
                // must exist on disk first. The first three firearms are on the main form, so the
                // sheets start at index 3 and each holds three more.
                if (numGuns > 3)
                {
                    int remaining = numGuns - 3;
                    // remaining / 3 is integer division, already truncated before the conversion
                    // to double, so Floor changes nothing; the remainder check below rounds up.
                    // For example, 8 firearms leave 5 remaining: 5 / 3 gives 1 page, and 5 % 3 = 2
                    // adds a second.
                    numPages = Convert.ToInt32(Math.Floor(Convert.ToDouble(remaining / 3)));
                    if (remaining % 3 >= 1)
                    {
                        numPages += 1;
                    }

                    int startIndex = 3;
                    for (int page = 1; page <= numPages; page += 1)
                    {
                        // Each sheet receives the transaction number, buyer name and transfer date
                        // so it can be matched to the main form. The combined last name, with any
                        // suffix, is passed here too.
                        AppendPDF(CreateContinuationPage(startIndex, numGuns, page, firearms, f4473.Trans_Number, lastName, f4473.First_Name, f4473.Middle, f4473.Trans_Date), filePath, true);
                        startIndex += 3;
                    }
                }

                OpenPDF(filePath);
            }
        }
    }
}
