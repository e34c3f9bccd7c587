/*
 * Saves a seller's 4473 form and then routes its firearms. The record is saved and written to
 * file, and only a form that passes validation gets its status and dates stamped, optional PDFs
 * built and its firearms handed to ProcessFirearms. When TransferNCHIP is on, ProcessFirearms
 * moves the firearms whose UnknownFirearmAttributes is zero onto a split form loaded from the
 * stored record, registers them as available serial numbers under a new firearm number, completes
 * the current form with the rest and saves the split form with its own status. Printing happens
 * only when the printBackground flag is false.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using App.Singletons;
using Dapper;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using TelvoLio.Controls;
using TelvoLio.Core;
using TelvoLio.Models;
using TelvoLio.NFA;

namespace TelvoLio.Seller
{
    public partial class F4473Seller : OfficeForm
    {
        /// <summary>
        /// The order matters: the record is saved, the file is written, then the form is validated,
        /// and status, PDF and firearm processing happen only after validation succeeds.
        /// </summary>
        private void SaveForm()
        {
            // A TypeOfTransfer of zero is treated as unset and replaced with an embedded default
            // so the first save does not store zero.
            if (currentForm.TypeOfTransfer == 0)
            {
                currentForm.TypeOfTransfer = EmbeddedDataReader.ReadInt32(47240);
            }

            // The record is saved before the file is written, so if SaveFormFile fails the record
            // stays saved but gets no status, PDF or firearm processing.
            SaveRecord();

            if (!SaveFormFile()) return;

            if (ValidateForm())
            {
                #region Status and Dates

                // The status is chosen between two embedded values: a match on either the
                // transaction type or the transfer type picks the first, otherwise the second
                // applies.
                statusModel.Status = currentForm.TransactionType == EmbeddedDataReader.ReadInt32(47244)
                    || currentForm.TransferType == EmbeddedDataReader.ReadInt32(47248)
                        ? EmbeddedDataReader.ReadInt32(47256)
                        : EmbeddedDataReader.ReadInt32(47252);

                // Only the date part of the current time is stored, so these stamps carry no time
                // of day; the second SaveRecord persists them together with the status.
                statusModel.LastUpdatedDate = DateTime.Now.Date;
                currentForm.FormDate = DateTime.Now.Date;
                currentForm.LastUpdateDate = DateTime.Now.Date;
                SaveRecord();

                #endregion Status and Dates

                #region PDF

                if (GeneratePdf)
                {
                    // One CreatePDF instance is disposed after all pages are made: first the form
                    // overlay, then one call per temp firearm, each converted and resolved against
                    // TransferRecord and currentForm.
                    using (CreatePDF pdf = new CreatePDF())
                    {
                        pdf.CreateF4473PDFUsingBlankOverlay(TransferRecord, currentForm);

                        foreach (var tempFirearm in tempFirearms)
                        {
                            CTFirearm ctFirearm = SellerData.GetCurrentTransferFirearm(ConvertTempFirearm(tempFirearm),
                                TransferRecord, currentForm);

                            pdf.CreateF4473PDFUsingBlankOverlay(ctFirearm);
                        }
                    }
                }

                #endregion PDF

                // Signatures are captured only when the Symmetric core is configured and running,
                // and the two branches pass different embedded values as printBackground.
                if (AppSettings.UsingSymmetricCore && SymmetricCore.IsSymmetricRunning())
                {
                    CaptureSignatures2();
                    ProcessFirearms(EmbeddedDataReader.ReadInt32(47260) != 0);
                }
                else
                {
                    ProcessFirearms(EmbeddedDataReader.ReadInt32(47264) != 0);
                }

                // Controls are reset only after a valid form; an invalid form leaves them filled
                // in for correction.
                ResetControls();
            }
        }

        /// <summary>
        /// Splits the firearms without unknown attributes off to a separate form when TransferNCHIP
        /// is on; otherwise it only prints. In every branch, printing happens only when
        /// printBackground is false.
        /// </summary>
        private void ProcessFirearms(bool printBackground)
        {
            DateTime parsedDate;

            if (AppSettings.TransferNCHIP)
            {
                // matchingCount is a field. It counts the firearms with zero
                // UnknownFirearmAttributes, which are the ones that get moved to the split form.
                matchingCount = tempFirearms.Where(x => x.UnknownFirearmAttributes == 0).Count();

                if (matchingCount == 0)
                {
                    if (!printBackground)
                    {
                        PrintForm(currentForm, tempFirearms, printBackground);
                    }
                }
                else
                {
                    // When the count reaches an embedded minimum and every firearm matches,
                    // nothing would stay behind, so the current form is completed whole and the
                    // method returns without splitting or printing here.
                    if (matchingCount >= EmbeddedDataReader.ReadInt32(47268) && tempFirearms.Count == matchingCount)
                    {
                        CompleteForm4473();
                        return;
                    }

                    var splitFirearms = new List<TempFirearm_Model>();
                    // The loop runs over a copy because tempFirearms shrinks inside it; calling
                    // RemoveAt on a list while enumerating that same list would throw
                    // InvalidOperationException.
                    var firearmsCopy = new List<TempFirearm_Model>(tempFirearms.Count);
                    tempFirearms.ForEach(x => firearmsCopy.Add(x));
                    // index tracks the item's position in tempFirearms. RemoveAt shifts later
                    // items down into the same slot, so index advances only past firearms that are
                    // kept.
                    int index = EmbeddedDataReader.ReadInt32(47272);

                    foreach (var tempFirearm in firearmsCopy)
                    {
                        if (tempFirearm.UnknownFirearmAttributes == 0)
                        {
                            splitFirearms.Add(tempFirearm);
                            tempFirearms.RemoveAt(index);
                            // Each moved firearm's temp record is also deleted by its key, so it
                            // no longer stays with the current transfer.
                            DeleteRecord(tempFirearm.TempFirearmKey);
                        }
                        else
                        {
                            index += EmbeddedDataReader.ReadInt32(47276);
                        }
                    }

                    int nextAvailableFirearmNumber = 0;
                    F4473 splitForm;
                    Status_Model status;
                    using (var da = new DataAccess())
                    {
                        // The split form is loaded from the stored record for SelectedFirearmId,
                        // and its key is replaced before the next firearm number is computed from
                        // it.
                        splitForm = da.GetF4473(SelectedFirearmId);
                        splitForm.F4473Key = EmbeddedDataReader.ReadInt32(47284);
                        nextAvailableFirearmNumber = da.GetNextFirearmNumber(splitForm);

                        status = da.GetStatus(SelectedFirearmId);
                        // The status's LastTransferNumber is set to that number and saved at once,
                        // in the same DataAccess scope as the serial-number inserts.
                        status.LastTransferNumber = nextAvailableFirearmNumber;
                        da.SaveStatus(status);

                        foreach (var tempFirearm in splitFirearms)
                        {
                            var availableSN = new AvailableSN_Model();
                            availableSN.OnTransferPage = EmbeddedDataReader.ReadInt32(47288);
                            availableSN.SerialNumber = tempFirearm.SerialNumber;
                            availableSN.Manufacturer = tempFirearm.Manufacturer;
                            availableSN.ForeignImporter = tempFirearm.ForeignImporter;
                            availableSN.Model = tempFirearm.FirearmModel;
                            availableSN.ATFFirearmTypeID = tempFirearm.ATFFirearmTypeID;
                            availableSN.Caliber = tempFirearm.Caliber;
                            // Every split firearm is inserted with the same FirearmNumber, and
                            // UnknownFirearmAttributes is stored as a string.
                            availableSN.FirearmNumber = nextAvailableFirearmNumber;
                            availableSN.DateReceived = tempFirearm.DateReceived;
                            availableSN.DateOnBook = tempFirearm.DateOnBook;
                            availableSN.ReceivedFrom = tempFirearm.ReceivedFrom;
                            availableSN.UnknownFirearmAttributes = Convert.ToString(tempFirearm.UnknownFirearmAttributes);
                            da.InsertAvailableSN(availableSN);
                        }
                    }

                    // The current form's category flags are set before CompleteForm4473. The split
                    // form's flags are then reset and set again only for categories found among
                    // the split firearms.
                    currentForm.Handgun = EmbeddedDataReader.ReadInt32(47292);
                    currentForm.LongGun = EmbeddedDataReader.ReadInt32(47296);
                    currentForm.OtherFirearm = EmbeddedDataReader.ReadInt32(47300);
                    CompleteForm4473();

                    splitForm.Handgun = EmbeddedDataReader.ReadInt32(47304);
                    splitForm.LongGun = EmbeddedDataReader.ReadInt32(47308);
                    splitForm.OtherFirearm = EmbeddedDataReader.ReadInt32(47312);

                    foreach (var tempFirearm in splitFirearms)
                    {
                        // First throws InvalidOperationException when firearmTypes has no entry
                        // for the firearm's ATFFirearmTypeID. A category that matches none of the
                        // three embedded strings sets no flag.
                        string category = firearmTypes
                            .Where(x => x.ID == tempFirearm.ATFFirearmTypeID)
                            .Select(x => new { Category = x.FirearmType })
                            .First().Category;

                        if (category == EmbeddedStringReader.ReadString(21411))
                        {
                            splitForm.Handgun = EmbeddedDataReader.ReadInt32(47316);
                        }
                        else if (category == EmbeddedStringReader.ReadString(21414))
                        {
                            splitForm.LongGun = EmbeddedDataReader.ReadInt32(47320);
                        }
                        else if (category == EmbeddedStringReader.ReadString(21417))
                        {
                            splitForm.OtherFirearm = EmbeddedDataReader.ReadInt32(47324);
                        }
                    }

                    splitForm.IsSplit = EmbeddedDataReader.ReadInt32(47328);

                    string result = string.Empty;
                    using (var da = new DataAccess())
                    {
                        // The lookup is keyed by the split form's LicenseNumber; a matching result
                        // fills the permit fields, and any other result clears them.
                        result = da.LookupValue(EmbeddedStringReader.ReadString(150341),
                            EmbeddedDataReader.ReadInt32(47332), EmbeddedDataReader.ReadInt32(47336),
                            splitForm.LicenseNumber, "", "");
                    }

                    if (result == EmbeddedStringReader.ReadString(7686))
                    {
                        splitForm.PermitExemption = EmbeddedDataReader.ReadInt32(47340);
                        splitForm.PermitInformation = string.Concat(splitForm.PermitType,
                            EmbeddedStringReader.ReadString(145817), splitForm.LicenseNumber);
                        // A null or empty BuyerPermitNumber becomes an empty string.
                        splitForm.PermitNumber = !string.IsNullOrEmpty(splitForm.BuyerPermitNumber)
                            ? splitForm.BuyerPermitNumber
                            : string.Empty;

                        // The issue date is copied only when it is neither DateTime.MinValue nor
                        // the embedded date; DateTime.Parse throws FormatException if that string
                        // is not a date.
                        if (splitForm.PermitIssueDate != DateTime.MinValue &&
                            splitForm.PermitIssueDate != DateTime.Parse(EmbeddedStringReader.ReadString(145553)))
                        {
                            splitForm.PermitDate = splitForm.PermitIssueDate;
                        }
                        else
                        {
                            dateTextBox.Text = string.Empty;
                        }
                    }
                    else
                    {
                        splitForm.PermitInformation = string.Empty;
                        splitForm.PermitNumber = string.Empty;

                        // If TryParse fails, PermitDate keeps the value it was loaded with.
                        if (DateTime.TryParse(EmbeddedStringReader.ReadString(145824), out parsedDate))
                        {
                            splitForm.PermitDate = parsedDate.Date;
                        }
                    }

                    // The same status rule as in SaveForm is applied to the split form's types,
                    // and SaveRecordStatus then stores the split form together with this status.
                    status.Status = splitForm.TransactionType == EmbeddedDataReader.ReadInt32(47344)
                        || splitForm.TransferType == EmbeddedDataReader.ReadInt32(47348)
                            ? EmbeddedDataReader.ReadInt32(47356)
                            : EmbeddedDataReader.ReadInt32(47352);
                    status.LastUpdatedDate = DateTime.Now.Date;
                    SaveRecordStatus(splitForm, status);

                    if (!printBackground)
                    {
                        // Only the split form and its firearms are printed in this branch.
                        PrintForm(splitForm, splitFirearms, printBackground);
                    }
                }
            }
            else if (!printBackground)
            {
                PrintForm(currentForm, tempFirearms, printBackground);
            }
        }

        /// <summary>
        /// Validates currentForm with DataValidator and returns an embedded flag for the pass or
        /// fail case. Each failure message is shown as its own desktop alert.
        /// </summary>
        private bool ValidateForm()
        {
            using (var dataValidator = new DataValidator())
            {
                ICollection<ValidationResult> results;
                bool ok;
                if (dataValidator.TryValidate(currentForm, out results))
                {
                    ok = EmbeddedDataReader.ReadInt32(47364) != 0;
                }
                else
                {
                    ok = EmbeddedDataReader.ReadInt32(47368) != 0;
                    foreach (var validationResult in results)
                    {
                        // alertCount is a field, so it keeps rising across calls, and each alert
                        // receives the newly incremented count.
                        alertCount += EmbeddedDataReader.ReadInt32(47372);
                        Canvas.Alert(validationResult.ErrorMessage, alertCount,
                            EmbeddedDataReader.ReadInt32(47376),
                            EmbeddedDataReader.ReadInt32(47380),
                            (eDesktopAlertColor)EmbeddedDataReader.ReadInt32(47384),
                            (eAlertPosition)EmbeddedDataReader.ReadInt32(47388)).Show();
                    }
                }

                return ok;
            }
        }
    }
}
