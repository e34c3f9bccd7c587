/*
 * Writes all the fields of a FirearmTransferRecord back onto its existing F4473 row in one
 * parameterized UPDATE, run on the _connection field and inside the _transaction field.
 * UpdateF4473ClientInTransaction first logs the record's id. It then copies the record's
 * properties into a Dapper DynamicParameters bag keyed by the names the SQL text uses, and
 * executes the statement filtered by the record's Id. The method neither opens, commits nor rolls
 * back anything, so the caller must have the connection and transaction ready beforehand and must
 * settle the transaction afterward. A SqlTypeException during execution is logged and turned into
 * a false return, while any other exception reaches the caller.
 */
using Dapper;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using TelvoLio.Models;
using System.Security.Cryptography;

namespace TelvoLio
{
    public partial class DataAccess : IDisposable
    {
        /// <summary>
        /// Returns true when the UPDATE runs without a SqlTypeException and false when one is
        /// caught. The number of rows affected plays no part: a record whose Id matches no F4473
        /// row changes nothing and still returns true. The SET clause lists its columns
        /// unconditionally, so this is a full overwrite, not a merge. A property left null or
        /// default on the record replaces whatever the row held, so a caller that means to change
        /// only a few fields must pass a record that already carries the row's other values.
        /// </summary>
        public bool UpdateF4473ClientInTransaction(FirearmTransferRecord record)
        {
            // Starts true, and only the SqlTypeException handler sets it to false, so a normal
            // return from Execute leaves it true whatever the row count.
            var result = true;

            // Logged before the statement runs, so the entry appears even when the update later
            // fails or matches no row; a null record throws NullReferenceException here, before
            // any parameter is built.
            LogAccess.StoreLogInfo("Updating as complete F4473 with id = " + record.Id);

            // Each Add key must match an @name in the SQL text below, because Dapper binds by that
            // key; the record property the value is read from may be named differently. A null
            // property value is sent as database NULL and so writes NULL into its column.
            var p = new DynamicParameters();
            // Used only in the WHERE clause to pick the row; the id column itself is never
            // updated.
            p.Add("id", record.Id);
            p.Add("LocationId", record.LocationId);
            // The parameter keeps the property's name, while the column it fills is
            // California_Handgun_Roster, so renaming either side means editing the matching SET
            // item as well.
            p.Add("CaliforniaHandgunRoster", record.CaliforniaHandgunRoster);
            p.Add("CompletedByFirstName", record.CompletedByFirstName);
            p.Add("CompletedByLastName", record.CompletedByLastName);
            p.Add("CompletedBySignature", record.CompletedBySignature);
            p.Add("Contractor", record.Contractor);
            p.Add("DealerContractorDate", record.DealerContractorDate);
            p.Add("DealerContractorLicense", record.DealerContractorLicense);
            p.Add("DealerContractorTitle", record.DealerContractorTitle);
            // Denied and DenialJustification are written independently, and nothing here requires
            // a justification when Denied is set, so whatever the record holds is stored as given.
            p.Add("Denied", record.Denied);
            p.Add("DenialJustification", record.DenialJustification);
            p.Add("DrivingLicenseId", record.DrivingLicenseId);
            p.Add("DrivingLicenseStateId", record.DrivingLicenseStateId);
            p.Add("FimsReference", record.FimsReference);
            p.Add("Paperwork", record.Paperwork);
            p.Add("Portland", record.Portland);
            p.Add("ResidenceAddress", record.ResidenceAddress);
            p.Add("ResidenceStateId", record.ResidenceStateId);
            p.Add("ResidenceCity", record.ResidenceCity);
            p.Add("ResidenceCounty", record.ResidenceCounty);
            p.Add("StateCaliforniaDealerCard", record.StateCaliforniaDealerCard);
            p.Add("Suffix", record.Suffix);
            p.Add("ResidenceZipcode", record.ResidenceZipcode);
            p.Add("HipaaDate", record.HipaaDate);
            p.Add("StandardHandgunRoster", record.StandardHandgunRoster);
            // If this property is a DateTime, Dapper's default mapping sends it as a SQL datetime
            // parameter; an unset default(DateTime) lies below that type's range, and SqlClient
            // then raises the SqlTypeException handled further down. The same applies to every
            // date parameter in this list.
            p.Add("BirthDate", record.BirthDate);
            p.Add("CalCertStandards", record.CalCertStandards);
            p.Add("CaleaStandards", record.CaleaStandards);
            p.Add("CliExam", record.CliExam);
            p.Add("CliQuestionaire", record.CliQuestionaire);
            p.Add("CompletedByTitle", record.CompletedByTitle);
            p.Add("CompletedDate", record.CompletedDate);
            p.Add("ConsentedToBackgroundCheck", record.ConsentedToBackgroundCheck);
            p.Add("CriminalOrCivilLawsuit", record.CriminalOrCivilLawsuit);
            // The key is DateencodedinFFL, which matches @DateencodedinFFL and the column in the
            // SQL, while the value comes from the property spelled Dateencodedinfl; the SQL refers
            // only to the key.
            p.Add("DateencodedinFFL", record.Dateencodedinfl);
            p.Add("DealerContractorAddress1", record.DealerContractorAddress1);
            p.Add("DealerContractorAddress2", record.DealerContractorAddress2);
            p.Add("DealerContractorCity", record.DealerContractorCity);
            p.Add("DealerContractorCompany", record.DealerContractorCompany);
            p.Add("DealerContractorEmail", record.DealerContractorEmail);
            p.Add("DealerContractorFirstName", record.DealerContractorFirstName);
            p.Add("DealerContractorLastName", record.DealerContractorLastName);
            p.Add("DealerContractorPhone", record.DealerContractorPhone);
            p.Add("DealerContractorSignaturePath", record.DealerContractorSignaturePath);
            p.Add("DealerContractorStateId", record.DealerContractorStateId);
            p.Add("DealerContractorZipCode", record.DealerContractorZipCode);
            p.Add("ReceivedBy", record.ReceivedBy);
            p.Add("DisciplinaryProceeding", record.DisciplinaryProceeding);
            p.Add("DuiOrDwi", record.DuiOrDwi);
            p.Add("Email", record.Email);
            p.Add("EnforcementOrFieldPersonnel", record.EnforcementOrFieldPersonnel);
            p.Add("FirearmRelatedCitation", record.FirearmRelatedCitation);
            p.Add("FirearmReplicaOrAntique", record.FirearmReplicaOrAntique);
            p.Add("FirearmsDestroyed", record.FirearmsDestroyed);
            // Each Firearms* flag has companion date and detail parameters, and all of them are
            // written on every call, so clearing a flag leaves its old date or details in the row
            // unless the record's properties were cleared too.
            p.Add("FirearmsDestroyedDate", record.FirearmsDestroyedDate);
            p.Add("FirearmsDestroyedMethod", record.FirearmsDestroyedMethod);
            p.Add("FirearmsLost", record.FirearmsLost);
            p.Add("FirearmsLostDate", record.FirearmsLostDate);
            p.Add("FirearmsLostDetails", record.FirearmsLostDetails);
            p.Add("FirearmsReadyForInspection", record.FirearmsReadyForInspection);
            p.Add("FirearmsRecalled", record.FirearmsRecalled);
            p.Add("FirearmsRecalledDate", record.FirearmsRecalledDate);
            p.Add("FirearmsRecalledDetails", record.FirearmsRecalledDetails);
            p.Add("FirearmsStolen", record.FirearmsStolen);
            p.Add("FirearmsStolenDate", record.FirearmsStolenDate);
            p.Add("FirearmsStolenDetails", record.FirearmsStolenDetails);
            p.Add("FirstName", record.FirstName);
            p.Add("FrdCounty", record.FrdCounty);
            p.Add("FrdLicense", record.FrdLicense);
            p.Add("FrdState", record.FrdState);
            p.Add("GunCategoryHandgun", record.GunCategoryHandgun);
            p.Add("GunCategoryLevel2", record.GunCategoryLevel2);
            p.Add("IdLast4", record.IdLast4);
            p.Add("ImmigrationAlienNumber", record.ImmigrationAlienNumber);
            p.Add("ImmigrationArrivalDate", record.ImmigrationArrivalDate);
            p.Add("ImmigrationCountryOfIssuance", record.ImmigrationCountryOfIssuance);
            p.Add("ImmigrationIdCardNumber", record.ImmigrationIdCardNumber);
            p.Add("ImmigrationNaturalizationNumber", record.ImmigrationNaturalizationNumber);
            p.Add("ImmigrationVisaNumber", record.ImmigrationVisaNumber);
            p.Add("IndictedForAFelony", record.IndictedForAFelony);
            p.Add("IsAlienAdmittedVisaOrNonimmigrant", record.IsAlienAdmittedVisaOrNonimmigrant);
            p.Add("IsAlienIllegally", record.IsAlienIllegally);
            p.Add("IsFugitiveOfJustice", record.IsFugitiveOfJustice);
            p.Add("IsUsCitizen", record.IsUsCitizen);
            p.Add("IsUsNationalCitizenWithoutDocumentation", record.IsUsNationalCitizenWithoutDocumentation);
            p.Add("Itf", record.Itf);
            p.Add("LastName", record.LastName);
            p.Add("LocalLicense", record.LocalLicense);
            p.Add("Manufactured", record.Manufactured);
            p.Add("NoVacationOfWarrants", record.NoVacationOfWarrants);
            p.Add("NoticeOfExpenditure", record.NoticeOfExpenditure);
            p.Add("NoticeOfExpenditureDate", record.NoticeOfExpenditureDate);
            p.Add("NotPreviouslyDisapproved", record.NotPreviouslyDisapproved);
            p.Add("PenaltiesProhibitedAct", record.PenaltiesProhibitedAct);
            p.Add("PhoneNumber", record.PhoneNumber);
            p.Add("PlaceOfBirth", record.PlaceOfBirth);
            p.Add("PlaceOfBusiness", record.PlaceOfBusiness);
            p.Add("PoliceOfficer", record.PoliceOfficer);
            p.Add("PoliceQuestionaireCompleted", record.PoliceQuestionaireCompleted);
            p.Add("SelfPurchase", record.SelfPurchase);
            p.Add("Sop", record.Sop);
            p.Add("Submit", record.Submit);
            p.Add("SubmittedBy", record.SubmittedBy);
            p.Add("StateId", record.StateId);
            p.Add("StateDriverLicense", record.StateDriverLicense);
            p.Add("StateIdNumber", record.StateIdNumber);
            p.Add("StateIssuingId", record.StateIssuingId);
            p.Add("SuspectedGlue", record.SuspectedGlue);
            p.Add("SuspectedMarijuana", record.SuspectedMarijuana);
            p.Add("SuspectedPcp", record.SuspectedPcp);
            p.Add("Valid", record.Valid);
            p.Add("ValidationMessage", record.ValidationMessage);
            p.Add("WrittenCertificationFromCa", record.WrittenCertificationFromCa);
            p.Add("WrittenCertificationFromCaDate", record.WrittenCertificationFromCaDate);
            p.Add("OtherGunManufacturer", record.OtherGunManufacturer);

            p.Add("OtherGunModel", record.OtherGunModel);
            p.Add("OtherGunSerial", record.OtherGunSerial);
            // SecondLocalLicense is set by the last item of the SET clause, the only one with no
            // trailing comma, so any column added after it needs a comma appended to that item.
            p.Add("SecondLocalLicense", record.SecondLocalLicense);

            p.Add("PenaltyCertificate", record.PenaltyCertificate);
            p.Add("PenaltyCliBackground", record.PenaltyCliBackground);
            p.Add("PenaltySampleQuestion", record.PenaltySampleQuestion);
            p.Add("PenaltySummaryTermination", record.PenaltySummaryTermination);
            p.Add("PenaltyWarningTermination", record.PenaltyWarningTermination);
            // PenaltyWarningTermination and PenaltyWarningTerminationNull are separate parameters
            // bound to separate columns; neither value is derived from the other here.
            p.Add("PenaltyWarningTerminationNull", record.PenaltyWarningTerminationNull);

            // The SET clause assigns these columns in a different order from the one they are
            // added in; binding is by name, not position, so the order of these Add calls has no
            // effect.
            p.Add("PurchaserType", record.PurchaserType);
            p.Add("ReturningDeviceIssuedByAgency", record.ReturningDeviceIssuedByAgency);
            p.Add("TransferInState", record.TransferInState);
            p.Add("PersonalPurchasePrivateParty", record.PersonalPurchasePrivateParty);
            // TransferCompleted and TransferCancelled fill separate columns; the method writes
            // both as the record holds them and does not compare them.
            p.Add("TransferCompleted", record.TransferCompleted);
            p.Add("TransferCompletedThirdParty", record.TransferCompletedThirdParty);

            // LocalLicense63 and FimsReference63 are separate from LocalLicense and FimsReference
            // and fill their own columns. In the SET clause LocalLicense63 follows OtherGunSerial,
            // which again shows that only the name links a parameter to its column.
            p.Add("LocalLicense63", record.LocalLicense63);
            p.Add("TransferCancelled", record.TransferCancelled);
            p.Add("LostOrStolenReportItemNumber", record.LostOrStolenReportItemNumber);
            p.Add("LostOrStolenReportLocalAgency", record.LostOrStolenReportLocalAgency);
            p.Add("LostOrStolenReportMadeBefore", record.LostOrStolenReportMadeBefore);
            p.Add("FimsReference63", record.FimsReference63);
            p.Add("DateSubmittedForTransfer", record.DateSubmittedForTransfer);
            p.Add("DenialRelatedToMatch", record.DenialRelatedToMatch);
            // An @name used in the SQL without a matching Add makes SQL Server reject the
            // statement as an undeclared variable; that is a SqlException, which the catch below
            // does not handle.
            p.Add("ViewedOnOtherLocation", record.ViewedOnOtherLocation);

            // Runs the UPDATE through Dapper's Execute on _connection with _transaction attached,
            // so the change belongs to whatever transaction the caller started. With SqlClient, a
            // command on a connection that has a pending local transaction must carry that
            // transaction, or it throws InvalidOperationException. The null argument leaves the
            // command timeout at its default. Every SET item except the last ends in a comma, and
            // each fragment ends in a space, so the joined text stays valid; losing either
            // produces a syntax error that surfaces as an uncaught SqlException.
            try
            {
                //actual query execution
                var countRowsAffected = _connection.Execute(
                    "update F4473 set " +
                    "LocationId = @LocationId , " +
                    "California_Handgun_Roster = @CaliforniaHandgunRoster , " +
                    "CompletedByFirstName = @CompletedByFirstName , " +
                    "CompletedByLastName = @CompletedByLastName , " +
                    "CompletedBySignature = @CompletedBySignature , " +
                    "Contractor = @Contractor , " +
                    "DealerContractorDate = @DealerContractorDate , " +
                    "DealerContractorLicense = @DealerContractorLicense , " +
                    "DealerContractorTitle = @DealerContractorTitle , " +
                    "Denied = @Denied , " +
                    "DenialJustification = @DenialJustification , " +
                    "DrivingLicenseId = @DrivingLicenseId , " +
                    "DrivingLicenseStateId = @DrivingLicenseStateId , " +
                    "FimsReference = @FimsReference , " +
                    "Paperwork = @Paperwork , " +
                    "Portland = @Portland , " +
                    "ResidenceAddress = @ResidenceAddress , " +
                    "ResidenceStateId = @ResidenceStateId , " +
                    "ResidenceCity = @ResidenceCity , " +
                    "ResidenceCounty = @ResidenceCounty , " +
                    "StateCaliforniaDealerCard = @StateCaliforniaDealerCard , " +
                    "Suffix = @Suffix , " +
                    "ResidenceZipcode = @ResidenceZipcode , " +
                    "HipaaDate = @HipaaDate , " +
                    "StandardHandgunRoster = @StandardHandgunRoster , " +
                    "BirthDate = @BirthDate , " +
                    "CalCertStandards = @CalCertStandards , " +
                    "CaleaStandards = @CaleaStandards , " +
                    "CliExam = @CliExam , " +
                    "CliQuestionaire = @CliQuestionaire , " +
                    "CompletedByTitle = @CompletedByTitle , " +
                    "CompletedDate = @CompletedDate , " +
                    "ConsentedToBackgroundCheck = @ConsentedToBackgroundCheck , " +
                    "CriminalOrCivilLawsuit = @CriminalOrCivilLawsuit , " +
                    "DateencodedinFFL = @DateencodedinFFL , " +
                    "DealerContractorAddress1 = @DealerContractorAddress1 , " +
                    "DealerContractorAddress2 = @DealerContractorAddress2 , " +
                    "DealerContractorCity = @DealerContractorCity , " +
                    "DealerContractorCompany = @DealerContractorCompany , " +
                    "DealerContractorEmail = @DealerContractorEmail , " +
                    "DealerContractorFirstName = @DealerContractorFirstName , " +
                    "DealerContractorLastName = @DealerContractorLastName , " +
                    "DealerContractorPhone = @DealerContractorPhone , " +
                    "DealerContractorSignaturePath = @DealerContractorSignaturePath , " +
                    "DealerContractorStateId = @DealerContractorStateId , " +
                    "DealerContractorZipCode = @DealerContractorZipCode , " +
                    "ReceivedBy = @ReceivedBy , " +
                    "DisciplinaryProceeding = @DisciplinaryProceeding , " +
                    "DuiOrDwi = @DuiOrDwi , " +
                    "Email = @Email , " +
                    "EnforcementOrFieldPersonnel = @EnforcementOrFieldPersonnel , " +
                    "FirearmRelatedCitation = @FirearmRelatedCitation , " +
                    "FirearmReplicaOrAntique = @FirearmReplicaOrAntique , " +
                    "FirearmsDestroyed = @FirearmsDestroyed , " +
                    "FirearmsDestroyedDate = @FirearmsDestroyedDate , " +
                    "FirearmsDestroyedMethod = @FirearmsDestroyedMethod , " +
                    "FirearmsLost = @FirearmsLost , " +
                    "FirearmsLostDate = @FirearmsLostDate , " +
                    "FirearmsLostDetails = @FirearmsLostDetails , " +
                    "FirearmsReadyForInspection = @FirearmsReadyForInspection , " +
                    "FirearmsRecalled = @FirearmsRecalled , " +
                    "FirearmsRecalledDate = @FirearmsRecalledDate , " +
                    "FirearmsRecalledDetails = @FirearmsRecalledDetails , " +
                    "FirearmsStolen = @FirearmsStolen , " +
                    "FirearmsStolenDate = @FirearmsStolenDate , " +
                    "FirearmsStolenDetails = @FirearmsStolenDetails , " +
                    "FirstName = @FirstName , " +
                    "FrdCounty = @FrdCounty , " +
                    "FrdLicense = @FrdLicense , " +
                    "FrdState = @FrdState , " +
                    "GunCategoryHandgun = @GunCategoryHandgun , " +
                    "GunCategoryLevel2 = @GunCategoryLevel2 , " +
                    "IdLast4 = @IdLast4 , " +
                    "ImmigrationAlienNumber = @ImmigrationAlienNumber , " +
                    "ImmigrationArrivalDate = @ImmigrationArrivalDate , " +
                    "ImmigrationCountryOfIssuance = @ImmigrationCountryOfIssuance , " +
                    "ImmigrationIdCardNumber = @ImmigrationIdCardNumber , " +
                    "ImmigrationNaturalizationNumber = @ImmigrationNaturalizationNumber , " +
                    "ImmigrationVisaNumber = @ImmigrationVisaNumber , " +
                    "IndictedForAFelony = @IndictedForAFelony , " +
                    "IsAlienAdmittedVisaOrNonimmigrant = @IsAlienAdmittedVisaOrNonimmigrant , " +
                    "IsAlienIllegally = @IsAlienIllegally , " +
                    "IsFugitiveOfJustice = @IsFugitiveOfJustice , " +
                    "IsUsCitizen = @IsUsCitizen , " +
                    "IsUsNationalCitizenWithoutDocumentation = @IsUsNationalCitizenWithoutDocumentation , " +
                    "Itf = @Itf , " +
                    "LastName = @LastName , " +
                    "LocalLicense = @LocalLicense , " +
                    "Manufactured = @Manufactured , " +
                    "NoVacationOfWarrants = @NoVacationOfWarrants , " +
                    "NoticeOfExpenditure = @NoticeOfExpenditure , " +
                    "NoticeOfExpenditureDate = @NoticeOfExpenditureDate , " +
                    "NotPreviouslyDisapproved = @NotPreviouslyDisapproved , " +
                    "PenaltiesProhibitedAct = @PenaltiesProhibitedAct , " +
                    "PhoneNumber = @PhoneNumber , " +
                    "PlaceOfBirth = @PlaceOfBirth , " +
                    "PlaceOfBusiness = @PlaceOfBusiness , " +
                    "PoliceOfficer = @PoliceOfficer , " +
                    "PoliceQuestionaireCompleted = @PoliceQuestionaireCompleted , " +
                    "SelfPurchase = @SelfPurchase , " +
                    "Sop = @Sop , " +
                    "Submit = @Submit , " +
                    "SubmittedBy = @SubmittedBy , " +
                    "StateId = @StateId , " +
                    "StateDriverLicense = @StateDriverLicense , " +
                    "StateIdNumber = @StateIdNumber , " +
                    "StateIssuingId = @StateIssuingId , " +
                    "SuspectedGlue = @SuspectedGlue , " +
                    "SuspectedMarijuana = @SuspectedMarijuana , " +
                    "SuspectedPcp = @SuspectedPcp, " +
                    "Valid = @Valid, " +
                    "ValidationMessage = @ValidationMessage , " +
                    "WrittenCertificationFromCa = @WrittenCertificationFromCa , " +
                    "WrittenCertificationFromCaDate = @WrittenCertificationFromCaDate , " +
                    "OtherGunManufacturer = @OtherGunManufacturer , " +
                    "OtherGunModel = @OtherGunModel , " +
                    "OtherGunSerial = @OtherGunSerial , " +
                    "LocalLicense63 = @LocalLicense63, " +
                    "PenaltyCertificate = @PenaltyCertificate, " +
                    "PenaltyCliBackground = @PenaltyCliBackground, " +
                    "PenaltySampleQuestion = @PenaltySampleQuestion, " +
                    "PenaltySummaryTermination = @PenaltySummaryTermination, " +
                    "PenaltyWarningTermination = @PenaltyWarningTermination, " +
                    "PenaltyWarningTerminationNull = @PenaltyWarningTerminationNull, " +
                    "TransferInState = @TransferInState, " +
                    "PersonalPurchasePrivateParty = @PersonalPurchasePrivateParty, " +
                    "TransferCompleted = @TransferCompleted, " +
                    "TransferCompletedThirdParty = @TransferCompletedThirdParty, " +
                    "ReturningDeviceIssuedByAgency  = @ReturningDeviceIssuedByAgency,  " +
                    "PurchaserType  = @PurchaserType,  " +
                    "TransferCancelled  = @TransferCancelled  , " +
                    "LostOrStolenReportItemNumber  = @LostOrStolenReportItemNumber  , " +
                    "LostOrStolenReportLocalAgency  = @LostOrStolenReportLocalAgency  , " +
                    "LostOrStolenReportMadeBefore  = @LostOrStolenReportMadeBefore , " +
                    "FimsReference63 =  @FimsReference63,  " +
                    "DateSubmittedForTransfer =  @DateSubmittedForTransfer,  " +
                    "DenialRelatedToMatch =  @DenialRelatedToMatch,  " +
                    "ViewedOnOtherLocation =  @ViewedOnOtherLocation,  " +
                    "SecondLocalLicense = @SecondLocalLicense " +

                    "where id = @id",
                    p, _transaction, null, commandType: CommandType.Text);
            }
            catch (SqlTypeException ex)
            {
                // SqlTypeException comes from SqlClient converting a parameter value into a SQL
                // type, for example a DateTime outside the datetime range. Only the exception
                // message is logged here; the id appears in the earlier log entry. The caller's
                // transaction is neither committed nor rolled back here and is left for the caller
                // to settle.
                LogAccess.StoreLogInfo("Unable to update DB F4473 on TelvoLio-Service: " + ex.Message);
                // The false return is the caller's only sign of this failure. Other exception
                // types, including a SqlException for a constraint or syntax error, are not
                // caught; they propagate, and no value is returned.
                result = false;
            }

            // True unless the SqlTypeException handler ran, so a true result does not show that
            // any row was changed.
            return result;
        }
    }
}
