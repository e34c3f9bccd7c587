/*
 * Sends one FirearmTransferRecord to the database as an update. Each record property is copied
 * into a named Dapper parameter, and the whole set goes to the stored procedure
 * dbo.datagate_sp_UPDATE_F4473 over the class's Connection. The outcome comes back as a flag, not
 * a row count. It is true only when a SqlTypeException was caught and shown through
 * ShowText.ShowError. Any other exception, such as a SqlException raised by the procedure, is not
 * caught here and reaches the caller.
 */
using Dapper;
using TelvoLio.Models;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;

namespace TelvoLio
{
    public partial class DataAccess : IDisposable
    {
        /// <summary>
        /// Returns false on success and true on a caught SqlTypeException, so callers must test for
        /// true to detect failure.
        /// </summary>
        public bool UpdateF4473Client(FirearmTransferRecord record)
        {
            // Starts as false so that a completed Execute call returns false.
            bool nbrErrors = false;
            
            // Parameter names are passed as they stand and must match the procedure's parameter
            // names, spelling included. Renaming a key without changing the procedure breaks that
            // binding. Dapper sends a null property value as a database NULL.
            var p = new DynamicParameters();
            p.Add("FIRST_NAME", record.FIRST_NAME);
            p.Add("MIDDLE_NAME", record.MIDDLE_NAME);
            p.Add("LAST_NAME", record.LAST_NAME);
            p.Add("SUFFIX", record.SUFFIX);
            p.Add("PREMISE_STREET_NUMBER", record.PREMISE_STREET_NUMBER);
            p.Add("PREMISE_STREET_NAME", record.PREMISE_STREET_NAME);
            p.Add("PREMISE_CITY", record.PREMISE_CITY);
            p.Add("PREMISE_COUNTY", record.PREMISE_COUNTY);
            p.Add("PREMISE_STATE", record.PREMISE_STATE);
            p.Add("PREMISE_ZIP_CODE", record.PREMISE_ZIP_CODE);

            // Yes/no answers get DbType.Boolean explicitly so they reach the procedure as bit
            // values. Parameters without a DbType are typed by Dapper from the property's .NET
            // type.
            p.Add("AGE_UNDER_21", record.AGE_UNDER_21, DbType.Boolean);
            p.Add("NOT_UNLAWFUL_USER_AND_FELON", record.NOT_UNLAWFUL_USER_AND_FELON, DbType.Boolean);
            p.Add("NOT_FUGITIVE_FROM_JSTICE", record.NOT_FUGITIVE_FROM_JSTICE, DbType.Boolean);
            p.Add("NOT_UNLAWFUL_USER", record.NOT_UNLAWFUL_USER, DbType.Boolean);
            p.Add("US_CITIZEN", record.US_CITIZEN, DbType.Boolean);
            p.Add("ADJUDICATED_MENTAL_HEALTH", record.ADJUDICATED_MENTAL_HEALTH, DbType.Boolean);
            p.Add("FOR_SELF_NOT_OTHER", record.FOR_SELF_NOT_OTHER, DbType.Boolean);
            p.Add("CRIMINAL_CHARGES", record.CRIMINAL_CHARGES, DbType.Boolean);
            p.Add("DISPOSITION", record.DISPOSITION);

            // No DbType is given here, so this value's type is inferred from its property.
            p.Add("HAS_TRANSFEREE", record.HAS_TRANSFEREE);
            p.Add("TRANSFEREE_DISCLAIMER_TEXT", record.TRANSFEREE_DISCLAIMER_TEXT);

            p.Add("HOMICIDE_ATTEMPT_MURDER", record.HOMICIDE_ATTEMPT_MURDER, DbType.Boolean);
            p.Add("USE_FORCE_VIOLENT_OFFENSE", record.USE_FORCE_VIOLENT_OFFENSE, DbType.Boolean);
            p.Add("FELONY_UNLAWFUL_POSSI_SIMPLE_EXPLOSI", record.FELONY_UNLAWFUL_POSSI_SIMPLE_EXPLOSI, DbType.Boolean);
            p.Add("FELONY_UNLAWFUL_POSSI_RECEIVE_FIREARM", record.FELONY_UNLAWFUL_POSSI_RECEIVE_FIREARM, DbType.Boolean);
            p.Add("ILLEGAL_TRANSACTION_FIREARMS_GUN_TRAFFIC", record.ILLEGAL_TRANSACTION_FIREARMS_GUN_TRAFFIC, DbType.Boolean);
            p.Add("UNLAWFUL_USE_CONTROLLED_SUBSTANCE", record.UNLAWFUL_USE_CONTROLLED_SUBSTANCE, DbType.Boolean);
            p.Add("DOMESTIC_VIOLENCE_RESTRAINING_ORDER_THREAT", record.DOMESTIC_VIOLENCE_RESTRAINING_ORDER_THREAT, DbType.Boolean);
            p.Add("STALKING_INJURY_DEATH", record.STALKING_INJURY_DEATH, DbType.Boolean);
            p.Add("FAMILY_VIOLENCE", record.FAMILY_VIOLENCE, DbType.Boolean);
            p.Add("CONVICTION_MISDEMEANOR_CRIME_DV", record.CONVICTION_MISDEMEANOR_CRIME_DV, DbType.Boolean);
            p.Add("LITIGANT_BODILY_INJURY", record.LITIGANT_BODILY_INJURY, DbType.Boolean);
            p.Add("DISQUALIFING_NEIGHBOR", record.DISQUALIFING_NEIGHBOR, DbType.Boolean);
            p.Add("DISEMINATING_INDECENT_MATERIAL", record.DISEMINATING_INDECENT_MATERIAL, DbType.Boolean);
            p.Add("INDECENT_EXPOSURE", record.INDECENT_EXPOSURE, DbType.Boolean);
            p.Add("UNLAWFUL_UTTERANCE", record.UNLAWFUL_UTTERANCE, DbType.Boolean);
            p.Add("CRIMINAL_MISCHIEF", record.CRIMINAL_MISCHIEF, DbType.Boolean);
            p.Add("OTHER_CATEGORY_DISPOSITION", record.OTHER_CATEGORY_DISPOSITION, DbType.Boolean);
            p.Add("FORFEITURE_BOND", record.FORFEITURE_BOND, DbType.Boolean);
            p.Add("OTHER_COUNT_MOTOR_VEHICLE", record.OTHER_COUNT_MOTOR_VEHICLE, DbType.Boolean);

            p.Add("HobbyistCertification", record.HobbyistCertification, DbType.Boolean);

            p.Add("GovtIssuedIdentification", record.GovtIssuedIdentification, DbType.Boolean);
            p.Add("GovtIssuedPhotoId", record.GovtIssuedPhotoId, DbType.Boolean);
            p.Add("GovtIssuedPhotoId_IDNumber", record.GovtIssuedPhotoId_IDNumber);
            p.Add("GovtIssuedPhotoId_expirationDate", record.GovtIssuedPhotoId_expirationDate);
            p.Add("GovtIssuedPhotoId_state", record.GovtIssuedPhotoId_state);
            p.Add("GovtIssuedPhotoId_disclamer", record.GovtIssuedPhotoId_disclamer);

            p.Add("salutation", record.salutation);
            p.Add("driversLicenseOrPhotoId", record.driversLicenseOrPhotoId);
            p.Add("finalNameChange", record.finalNameChange);
            p.Add("driversLicenseOut", record.driversLicenseOut);
            p.Add("driversLicenseIn", record.driversLicenseIn);
            p.Add("otherCategory", record.otherCategory);
            p.Add("otherCategoryDescription", record.otherCategoryDescription);
            p.Add("otherCategoryTextMessage", record.otherCategoryTextMessage);
            p.Add("disqualifyingMentalTextMessage", record.disqualifyingMentalTextMessage);
            p.Add("unlawfulDrugUserTextMessage", record.unlawfulDrugUserTextMessage);
            p.Add("fugitiveTextMessage", record.fugitiveTextMessage);
            p.Add("felonyOutcomeTextMessage", record.felonyOutcomeTextMessage);
            p.Add("under18TextMessage", record.under18TextMessage);
            // If a date value here is a DateTime outside SQL Server's datetime range, such as an
            // unset DateTime.MinValue, the call fails with a SqlDateTime overflow. That overflow
            // is a SqlTypeException, so the catch below turns it into a true return.
            p.Add("sentenceDate", record.sentenceDate);
            p.Add("felonyCrime", record.felonyCrime);
            p.Add("covictionDate", record.covictionDate);
            p.Add("felonyOutcomeCode", record.felonyOutcomeCode);

            try
            {
                // The using block disposes the connection whether the call finishes or throws.
                // Dapper opens a closed connection for the call.
                using (IDbConnection conn = Connection)
                {
                    // CommandType.StoredProcedure makes the text a procedure name, with p
                    // supplying the arguments by name.
                    var i = conn.Execute("dbo.datagate_sp_UPDATE_F4473", p, commandType: CommandType.StoredProcedure);
                    // the recordset affected is i
                }
            }
            catch(SqlTypeException e)
            {
                // The error is shown before the flag is set, and the exception is not rethrown.
                ShowText.ShowError("TelvoLio Dapper.Datagate.UpdateF4473Client" + e.Message);
                nbrErrors = true;
            }
            // A false value does not confirm that any row was changed, because the affected-row
            // count is discarded.
            return nbrErrors;
        }
    }
}
