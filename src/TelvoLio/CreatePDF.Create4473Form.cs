/*
 * Fills a fillable 4473 PDF template with one transaction's buyer, firearm, identification, NICS,
 * permit and seller data, then saves it under the user's Documents folder. create4473Form loads
 * the template into the shared PDFDoc1 and sets each form field by title. Signature images are
 * drawn onto fixed page positions; the signed flag and the transfer-outcome flags decide which
 * sections appear. The document is encrypted and saved first. Only then are overflow firearm
 * pages, beyond the three rows the form holds, built by PrintPDF and passed with the saved path to
 * AddAttachment. Last, the path goes to ProcessPDF.
 */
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
        /// Builds and saves one 4473 PDF. It does nothing, and raises no error, when the template
        /// fails to load. signed gates the buyer signature, the NICS result block and
        /// recertification. NFA is accepted but not read here.
        /// </summary>
        public void create4473Form(F4473 f4473, List<TempFirearm_Model> firearms, bool signed, bool NFA = false)
        {
            // Size used for the buyer and seller signature images. The recertification image uses
            // the same width but a fixed height of 20.
            double signatureWidth = 150, signatureHeight = 25;
            // numPages is only computed when there are more than three firearms. left and top are
            // reassigned before each image is drawn.
            int left = 0, top = 0, numGuns = 0, numPages = 0;

            int transferAllowed;
            // Transfer counts as allowed when any one of the five outcome flags equals 1. For
            // example, Nics_Proceed = 0 with Permit_Exempt = 1 still gives 1. If all five differ
            // from 1, the seller signature and transfer date are skipped later.
            if (f4473.Nics_Proceed != 1 && f4473.Nics_Later_Proceed != 1 && f4473.Nfa_Exempt != 1 && f4473.Permit_Exempt != 1 && f4473.Nics_No_Resolution != 1)
            {
                transferAllowed = 0;
            }
            else
            {
                transferAllowed = 1;
            }
            bool canTransfer = transferAllowed != 0;

            // When a suffix is present it is appended after a single space. This combined name is
            // used for the form's last-name field and for every overflow page. The file name uses
            // Last_Name alone.
            string lastName = string.IsNullOrEmpty(f4473.Suffix) ? f4473.Last_Name : string.Concat(f4473.Last_Name, " ", f4473.Suffix);

            // Ensures the output folder under Documents exists before the save at the end needs
            // it.
            if (!Directory.Exists(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), "Brightwater TelvoLio")))
            {
                Directory.CreateDirectory(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), "Brightwater TelvoLio"));
            }

            // The template is read from a fixed relative path under the application's base
            // directory. The field titles set below must match the fields in this template.
            var frm4473Path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, @"Forms\4473\ATF_Form_4473_8-25_Updated_-_Fillable_2024+.pdf");
            // The file name joins last name, record ID and a timestamp to the second, then passes
            // through CleanFileName. Two runs for the same record within one second therefore
            // produce the same name, and that case is handled by the delete that follows.
            string filePath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), "Brightwater TelvoLio", CleanFileName(string.Format("4473_{2}_{1}_{0}.pdf", DateTime.Now.ToString("MM_dd_yyyy HH mm ss"), f4473.ID, f4473.Last_Name)));

            // An existing file with the same name is removed so the save can write it fresh.
            if (File.Exists(filePath))
            {
                try
                {
                    File.Delete(filePath);
                }
                catch
                {
                    // Deletion usually fails because another program holds the file open. The
                    // message box blocks until dismissed, then deletion is retried once. A second
                    // failure is not caught here and leaves the method.
                    MessageBox.Show("Please close the existing form before continuing: " + filePath);
                    File.Delete(filePath);
                }
            }

            // Every field and image step runs only when LoadFromFile returns 1.
            if (PDFDoc1.LoadFromFile(frm4473Path, "") == 1)
            {
                PDFDoc1.SetFormFieldValueByTitle("transactionNumber", f4473.Trans_Number);

                numGuns = firearms.Count;
                // Only the first three firearms fit the form's rows, whose field titles end in 0,
                // 1 and 2. Extra firearms go onto overflow pages after the save.
                for (int row = 0; row < numGuns && row < 3; row += 1)
                {
                    var firearm = firearms[row];
                    // When an importer is present, the manufacturer cell reads manufacturer, then
                    // " / ", then importer, each trimmed.
                    PDFDoc1.SetFormFieldValueByTitle("manufacturer" + row, string.IsNullOrEmpty(firearm.Importer) ? firearm.Manufacturer.Trim() : string.Concat(firearm.Manufacturer.Trim(), " / ", firearm.Importer.Trim()));
                    PDFDoc1.SetFormFieldValueByTitle("model" + row, firearm.Model.Trim());
                    PDFDoc1.SetFormFieldValueByTitle("serial" + row, firearm.Serial.Trim());
                    PDFDoc1.SetFormFieldValueByTitle("type" + row, firearm.FirearmType.Trim());
                    PDFDoc1.SetFormFieldValueByTitle("caliber" + row, firearm.Caliber.Trim());
                }

                PDFDoc1.SetFormFieldValueByTitle("totalFirearms", f4473.Total_Firearms);
                PDFDoc1.SetFormFieldValueByTitle("pawnRedemption", f4473.Pawn_Redemption.ToString());
                PDFDoc1.SetFormFieldValueByTitle("pawnDetails", f4473.Pawn_Details);
                PDFDoc1.SetFormFieldValueByTitle("privatePartyTransfer", f4473.Private_Party_Transfer.ToString());

                PDFDoc1.SetFormFieldValueByTitle("lastname", lastName);
                PDFDoc1.SetFormFieldValueByTitle("firstname", f4473.First_Name);
                PDFDoc1.SetFormFieldValueByTitle("middlename", f4473.Middle);
                PDFDoc1.SetFormFieldValueByTitle("address", f4473.Address);
                PDFDoc1.SetFormFieldValueByTitle("city", f4473.City);
                PDFDoc1.SetFormFieldValueByTitle("county", f4473.County);
                PDFDoc1.SetFormFieldValueByTitle("state", f4473.State);
                PDFDoc1.SetFormFieldValueByTitle("zip", f4473.Zip);
                PDFDoc1.SetFormFieldValueByTitle("cityLimits", f4473.City_Limits);
                PDFDoc1.SetFormFieldValueByTitle("birthCity", f4473.Birth_City);
                PDFDoc1.SetFormFieldValueByTitle("birthState", f4473.Birth_State);
                PDFDoc1.SetFormFieldValueByTitle("birthCountry", f4473.Birth_Country);
                PDFDoc1.SetFormFieldValueByTitle("heightFeet", f4473.Height_Feet);
                PDFDoc1.SetFormFieldValueByTitle("heightInches", f4473.Height_Inches);

                // Date of birth is split into a two-digit month and day plus a full year. For
                // example, month 3 and day 5 become "03" and "05".
                PDFDoc1.SetFormFieldValueByTitle("dobMonth", f4473.Date_of_Birth.Month.ToString("00"));
                PDFDoc1.SetFormFieldValueByTitle("dobDay", f4473.Date_of_Birth.Day.ToString("00"));
                PDFDoc1.SetFormFieldValueByTitle("dobYear", f4473.Date_of_Birth.Year.ToString());

                PDFDoc1.SetFormFieldValueByTitle("weight", f4473.Weight);
                PDFDoc1.SetFormFieldValueByTitle("sex", f4473.Sex);
                // The same UPIN value is written to two separate fields, upin and upin2.
                PDFDoc1.SetFormFieldValueByTitle("upin", f4473.Upin.ToString());
                PDFDoc1.SetFormFieldValueByTitle("upin2", f4473.Upin.ToString());

                // Flag-type values are written with ToString(), so the template's checkbox and
                // radio fields receive their numeric text.
                PDFDoc1.SetFormFieldValueByTitle("ethnicityHispanic", f4473.Hispanic.ToString());
                PDFDoc1.SetFormFieldValueByTitle("ethnicityNotHispanic", f4473.Not_Hispanic.ToString());
                PDFDoc1.SetFormFieldValueByTitle("raceAmericanIndian", f4473.American_Indian.ToString());
                PDFDoc1.SetFormFieldValueByTitle("raceAsian", f4473.Asian.ToString());
                PDFDoc1.SetFormFieldValueByTitle("raceBlack", f4473.Black.ToString());
                PDFDoc1.SetFormFieldValueByTitle("racePacificIslander", f4473.Pacific_Islander.ToString());
                PDFDoc1.SetFormFieldValueByTitle("raceWhite", f4473.White.ToString());

                PDFDoc1.SetFormFieldValueByTitle("citizenshipUS", f4473.Citizenship);
                PDFDoc1.SetFormFieldValueByTitle("citizenshipOther", f4473.Other_Citizenship);

                PDFDoc1.SetFormFieldValueByTitle("q21a", f4473.Question_21a.ToString());
                PDFDoc1.SetFormFieldValueByTitle("q21b", f4473.Question_21b.ToString());
                PDFDoc1.SetFormFieldValueByTitle("q21c", f4473.Question_21c.ToString());
                PDFDoc1.SetFormFieldValueByTitle("q21d", f4473.Question_21d.ToString());
                PDFDoc1.SetFormFieldValueByTitle("q21e", f4473.Question_21e.ToString());
                PDFDoc1.SetFormFieldValueByTitle("q21f", f4473.Question_21f.ToString());
                PDFDoc1.SetFormFieldValueByTitle("q21g", f4473.Question_21g.ToString());
                PDFDoc1.SetFormFieldValueByTitle("q21h", f4473.Question_21h.ToString());
                PDFDoc1.SetFormFieldValueByTitle("q21i", f4473.Question_21i.ToString());
                PDFDoc1.SetFormFieldValueByTitle("q21j", f4473.Question_21j.ToString());
                PDFDoc1.SetFormFieldValueByTitle("q21k", f4473.Question_21k.ToString());

                // The alien number is written only when it is not null. Otherwise field wb7 keeps
                // its template value.
                if (f4473.Alien_Number != null)
                {
                    PDFDoc1.SetFormFieldValueByTitle("wb7", f4473.Alien_Number.ToString());
                }
                PDFDoc1.SetFormFieldValueByTitle("admissionNumber", f4473.Admission_Number);

                // The & operator evaluates both operands. The signature is drawn only when the
                // buyer signed and the caller asked for a signed copy.
                if (f4473.Buyer_Signed == 1 & signed)
                {
                    try
                    {
                        // The signature is loaded from the stored file path, and white is made
                        // transparent so the form's lines show under the ink. It is turned into
                        // bytes by DataAccess.ImageToByteArray and added to the document, then
                        // selected and drawn on page 2. The selection must come before DrawImage,
                        // which draws the currently selected image.
                        Bitmap signatureImage = (Bitmap)Image.FromFile(f4473.Buyer_Signature);
                        signatureImage.MakeTransparent(Color.White);
                        int imageId = PDFDoc1.AddImageFromString(new DataAccess().ImageToByteArray(signatureImage), 0);
                        PDFDoc1.SelectImage(imageId);
                        PDFDoc1.SelectPage(2);
                        // left and top are page coordinates under the origin mode set on this
                        // line.
                        PDFDoc1.SetOrigin(1);
                        left = 95;
                        top = 560;
                        PDFDoc1.DrawImage(left, top, signatureWidth, signatureHeight);
                    }
                    catch
                    {
                    }

                    // A date is treated as absent when it equals either DateTime.MinValue or the
                    // value parsed from the literal. The same two-step check guards every optional
                    // date below.
                    if (f4473.Buyer_Signature_Date != DateTime.MinValue)
                    {
                        // The empty catch above only swallows image failures. The signing date is
                        // still filled when the image file is missing or unreadable.
                        if (f4473.Buyer_Signature_Date != DateTime.Parse("1/1/1900"))
                        {
                            PDFDoc1.SetFormFieldValueByTitle("buyerSignMonth", f4473.Buyer_Signature_Date.Month.ToString("00"));
                            PDFDoc1.SetFormFieldValueByTitle("buyerSignDay", f4473.Buyer_Signature_Date.Day.ToString("00"));
                            PDFDoc1.SetFormFieldValueByTitle("buyerSignYear", f4473.Buyer_Signature_Date.Year.ToString());
                        }
                    }
                }

                PDFDoc1.SetFormFieldValueByTitle("idInPerson", f4473.Id_In_Person.ToString());
                PDFDoc1.SetFormFieldValueByTitle("idLicense", f4473.Id_Drivers_License.ToString());
                PDFDoc1.SetFormFieldValueByTitle("idOther", f4473.Id_Other.ToString());
                PDFDoc1.SetFormFieldValueByTitle("idOtherType", f4473.Id_Other_Type);
                PDFDoc1.SetFormFieldValueByTitle("idIssuingAuthority", f4473.Id_Issuing_Authority);
                // Type and number share one field, separated by a space.
                PDFDoc1.SetFormFieldValueByTitle("idNumber", string.Concat(f4473.Id_Type, " ", f4473.Id_Number));
                PDFDoc1.SetFormFieldValueByTitle("supplementalDocumentation", f4473.Supplemental_Documentation);

                // ID expiration is split into a two-digit month, a two-digit day and a year.
                // Single-field dates such as the NICS contact date use MM/dd/yyyy instead.
                if (f4473.Id_Expiration != DateTime.MinValue)
                {
                    if (f4473.Id_Expiration != DateTime.Parse("1/1/1900"))
                    {
                        PDFDoc1.SetFormFieldValueByTitle("idExpMonth", f4473.Id_Expiration.Month.ToString("00"));
                        PDFDoc1.SetFormFieldValueByTitle("idExpDay", f4473.Id_Expiration.Day.ToString("00"));
                        PDFDoc1.SetFormFieldValueByTitle("idExpYear", f4473.Id_Expiration.Year.ToString());
                    }
                }

                PDFDoc1.SetFormFieldValueByTitle("exceptionDocumentation", f4473.Exception_Documentation);
                PDFDoc1.SetFormFieldValueByTitle("nicsAgency", f4473.Nics_Agency);

                if (f4473.Nics_Contact_Date != DateTime.MinValue)
                {
                    if (f4473.Nics_Contact_Date != DateTime.Parse("1/1/1900"))
                    {
                        PDFDoc1.SetFormFieldValueByTitle("nicsContactDate", f4473.Nics_Contact_Date.ToString("MM/dd/yyyy"));
                    }
                }

                PDFDoc1.SetFormFieldValueByTitle("nicsTransactionNumber", f4473.Nics_Transaction_Number);
                PDFDoc1.SetFormFieldValueByTitle("stateTransactionNumber", f4473.State_Transaction_Number);

                // The NICS response block, including result flags, their dates and the
                // multiple-sale and NFA notices, appears only on signed copies. In unsigned copies
                // those fields keep their template values.
                if (signed)
                {
                    if (f4473.Nics_Date != DateTime.MinValue)
                    {
                        if (f4473.Nics_Date != DateTime.Parse("1/1/1900"))
                        {
                            PDFDoc1.SetFormFieldValueByTitle("nicsMonth", f4473.Nics_Date.Month.ToString("00"));
                            PDFDoc1.SetFormFieldValueByTitle("nicsDay", f4473.Nics_Date.Day.ToString("00"));
                            PDFDoc1.SetFormFieldValueByTitle("nicsYear", f4473.Nics_Date.Year.ToString());
                        }
                    }

                    PDFDoc1.SetFormFieldValueByTitle("nicsId", f4473.Nics_Response_Number);
                    // Each NICS outcome is written as its numeric text. The dates that pair with
                    // the outcomes follow each flag under the same absent-date check.
                    PDFDoc1.SetFormFieldValueByTitle("nicsProceed", f4473.Nics_Proceed.ToString());
                    PDFDoc1.SetFormFieldValueByTitle("nicsDenied", f4473.Nics_Denied.ToString());
                    PDFDoc1.SetFormFieldValueByTitle("nicsCancelled", f4473.Nics_Cancelled.ToString());
                    PDFDoc1.SetFormFieldValueByTitle("nicsDelayed", f4473.Nics_Delayed.ToString());

                    if (f4473.Nics_Delayed_Date != DateTime.MinValue)
                    {
                        if (f4473.Nics_Delayed_Date != DateTime.Parse("1/1/1900"))
                        {
                            PDFDoc1.SetFormFieldValueByTitle("nicsDelayedDate", f4473.Nics_Delayed_Date.ToString("MM/dd/yyyy"));
                        }
                    }

                    PDFDoc1.SetFormFieldValueByTitle("nicsLaterProceed", f4473.Nics_Later_Proceed.ToString());

                    if (f4473.Nics_Later_Proceed_Date != DateTime.MinValue)
                    {
                        if (f4473.Nics_Later_Proceed_Date != DateTime.Parse("1/1/1900"))
                        {
                            PDFDoc1.SetFormFieldValueByTitle("nicsLaterProceedDate", f4473.Nics_Later_Proceed_Date.ToString("MM/dd/yyyy"));
                        }
                    }

                    PDFDoc1.SetFormFieldValueByTitle("nicsLaterDenied", f4473.Nics_Later_Denied.ToString());

                    if (f4473.Nics_Later_Denied_Date != DateTime.MinValue)
                    {
                        if (f4473.Nics_Later_Denied_Date != DateTime.Parse("1/1/1900"))
                        {
                            PDFDoc1.SetFormFieldValueByTitle("nicsLaterDeniedDate", f4473.Nics_Later_Denied_Date.ToString("MM/dd/yyyy"));
                        }
                    }

                    PDFDoc1.SetFormFieldValueByTitle("nicsLaterCancelled", f4473.Nics_Later_Cancelled.ToString());

                    if (f4473.Nics_Later_Cancelled_Date != DateTime.MinValue)
                    {
                        if (f4473.Nics_Later_Cancelled_Date != DateTime.Parse("1/1/1900"))
                        {
                            PDFDoc1.SetFormFieldValueByTitle("nicsLaterCancelledDate", f4473.Nics_Later_Cancelled_Date.ToString("MM/dd/yyyy"));
                        }
                    }

                    PDFDoc1.SetFormFieldValueByTitle("nicsNoResolution", f4473.Nics_No_Resolution.ToString());
                    PDFDoc1.SetFormFieldValueByTitle("nicsOverturned", f4473.Nics_Overturned.ToString());

                    if (f4473.Nics_Overturned_Date != DateTime.MinValue)
                    {
                        if (f4473.Nics_Overturned_Date != DateTime.Parse("1/1/1900"))
                        {
                            PDFDoc1.SetFormFieldValueByTitle("nicsOverturnedDate", f4473.Nics_Overturned_Date.ToString("MM/dd/yyyy"));
                        }
                    }

                    PDFDoc1.SetFormFieldValueByTitle("handgunMultipleSale", f4473.Handgun_Multiple_Sale.ToString());
                    PDFDoc1.SetFormFieldValueByTitle("rifleMultipleSale", f4473.Rifle_Multiple_Sale.ToString());
                    PDFDoc1.SetFormFieldValueByTitle("nfaNotified", f4473.Nfa_Notified.ToString());
                }

                // Permit and exemption fields are filled whether or not the copy is signed. The
                // exemption flags also feed canTransfer above.
                PDFDoc1.SetFormFieldValueByTitle("permitIssuingState", f4473.Permit_Issuing_State);
                PDFDoc1.SetFormFieldValueByTitle("permitExempt", f4473.Permit_Exempt.ToString());
                PDFDoc1.SetFormFieldValueByTitle("nfaExempt", f4473.Nfa_Exempt.ToString());
                PDFDoc1.SetFormFieldValueByTitle("permitType", f4473.Permit_Type);

                if (f4473.Permit_Issue_Date != DateTime.MinValue)
                {
                    if (f4473.Permit_Issue_Date != DateTime.Parse("1/1/1900"))
                    {
                        PDFDoc1.SetFormFieldValueByTitle("permitIssueDate", f4473.Permit_Issue_Date.ToString("MM/dd/yyyy"));
                    }
                }

                if (f4473.Permit_Expiration_Date != DateTime.MinValue)
                {
                    if (f4473.Permit_Expiration_Date != DateTime.Parse("1/1/1900"))
                    {
                        PDFDoc1.SetFormFieldValueByTitle("permitExpirationDate", f4473.Permit_Expiration_Date.ToString("MM/dd/yyyy"));
                    }
                }

                PDFDoc1.SetFormFieldValueByTitle("permitNumber", f4473.Permit_Number);

                // Recertification requires both Recertified == 1 and a signed copy. Its image goes
                // on page 3 at top 330 with height 20.
                if (f4473.Recertified == 1 & signed)
                {
                    try
                    {
                        Bitmap recertificationImage = (Bitmap)Image.FromFile(f4473.Recertification_Signature);
                        recertificationImage.MakeTransparent(Color.White);
                        int imageId = PDFDoc1.AddImageFromString(new DataAccess().ImageToByteArray(recertificationImage), 0);
                        PDFDoc1.SelectImage(imageId);
                        PDFDoc1.SelectPage(3);
                        PDFDoc1.SetOrigin(1);
                        left = 95;
                        top = 330;
                        PDFDoc1.DrawImage(left, top, signatureWidth, 20);
                    }
                    catch
                    {
                    }

                    if (f4473.Recertification_Date != DateTime.MinValue)
                    {
                        if (f4473.Recertification_Date != DateTime.Parse("1/1/1900"))
                        {
                            PDFDoc1.SetFormFieldValueByTitle("recertMonth", f4473.Recertification_Date.Month.ToString("00"));
                            PDFDoc1.SetFormFieldValueByTitle("recertDay", f4473.Recertification_Date.Day.ToString("00"));
                            PDFDoc1.SetFormFieldValueByTitle("recertYear", f4473.Recertification_Date.Year.ToString());
                        }
                    }
                }

                PDFDoc1.SetFormFieldValueByTitle("storeName", f4473.Store_Name);
                PDFDoc1.SetFormFieldValueByTitle("fflNumber", f4473.Ffl_Number);
                PDFDoc1.SetFormFieldValueByTitle("employeeName", f4473.Trans_Employee);

                // The seller signature depends on canTransfer rather than signed. So an unsigned
                // copy still shows the seller signature and transfer date when a proceed or
                // exemption flag is set.
                if (f4473.Seller_Signed == 1 & canTransfer)
                {
                    // The block is skipped only when the transaction number is exactly the empty
                    // string.
                    if (f4473.Trans_Number != "")
                    {
                        try
                        {
                            // Drawn on page 3 at top 620, below the recertification position. As
                            // with the buyer, a failed image load is ignored and the transfer date
                            // is still filled.
                            Bitmap sellerImage = (Bitmap)Image.FromFile(f4473.Seller_Signature);
                            sellerImage.MakeTransparent(Color.White);
                            int imageId = PDFDoc1.AddImageFromString(new DataAccess().ImageToByteArray(sellerImage), 0);
                            PDFDoc1.SelectImage(imageId);
                            PDFDoc1.SelectPage(3);
                            PDFDoc1.SetOrigin(1);
                            left = 95;
                            top = 620;
                            PDFDoc1.DrawImage(left, top, signatureWidth, signatureHeight);
                        }
                        catch
                        {
                        }

                        if (f4473.Trans_Date != DateTime.MinValue)
                        {
                            if (f4473.Trans_Date != DateTime.Parse("1/1/1900"))
                            {
                                // Transfer date fields use the same month, day and year split as
                                // the buyer signing date.
                                PDFDoc1.SetFormFieldValueByTitle("transferMonth", f4473.Trans_Date.Month.ToString("00"));
                                PDFDoc1.SetFormFieldValueByTitle("transferDay", f4473.Trans_Date.Day.ToString("00"));
                                PDFDoc1.SetFormFieldValueByTitle("transferYear", f4473.Trans_Date.Year.ToString());
                            }
                        }
                    }
                }

                // Encryption and permissions are applied to the filled form before saving, so the
                // saved file carries them. The overflow pages are produced only after this save,
                // from the saved path.
                PDFDoc1.Encrypt("", "", 1, PDFDoc1.EncodePermissions(1, 0, 0, 0, 0, 0, 0, 1));
                PDFDoc1.SaveToFile(filePath);

                // Overflow pages hold three firearms each after the first three.
                if (numGuns > 3)
                {
                    int remaining = numGuns - 3;
                    // remaining / 3 is integer division, so the Floor and conversions keep that
                    // quotient. A remainder adds one more page. For example, 7 firearms leaves 4
                    // remaining: 4 / 3 = 1 and 4 % 3 = 1, so numPages = 2.
                    numPages = Convert.ToInt32(Math.Floor(Convert.ToDouble(remaining / 3)));
                    if (remaining % 3 >= 1)
                    {
                        numPages += 1;
                    }

                    int startIndex = 3;
                    // Page p starts at firearm index 3 × p, that is 3, 6 and so on. PrintPDF also
                    // receives the total count and the page number, and each result is passed to
                    // AddAttachment with the saved file path.
                    for (int page = 1; page <= numPages; page += 1)
                    {
                        AddAttachment(PrintPDF(startIndex, numGuns, page, firearms, f4473.Trans_Number, lastName, f4473.First_Name, f4473.Middle, f4473.Trans_Date), filePath, true);
                        startIndex += 3;
                    }
                }

                // ProcessPDF runs only after the main save and every overflow page are finished,
                // and only on the successful template-load path.
                ProcessPDF(filePath);
            }
        }
    }
}
