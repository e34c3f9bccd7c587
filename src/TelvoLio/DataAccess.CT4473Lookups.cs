/*
 * Reads and writes transfer forms and lookup tables. Each method opens its own SqlConnection from
 * the "conn" connection string, runs a query or stored procedure through Dapper, and disposes the
 * connection before returning. InsertUpdateCT4473 calls GetLastDocketFFL to build a docket number
 * when the record has none, so the count query runs on a separate connection before the save. The
 * user, state, ATF firearm type, military base, FFL and user setting lookups share nothing but the
 * connection string. Most single-row lookups use First, which throws when no row comes back, while
 * GetFFLNumber turns any failure into null.
 */
using Dapper;
using TelvoLio.Models;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Linq;

namespace TelvoLio
{
    public partial class DataAccess : IDisposable
    {

        #region CT4473 methods
        /// <summary>
        /// The last docket sequence given to this FFL in this year, counted as the CT4473 records
        /// of that FFL started in that year.
        /// </summary>
        public int GetLastDocketFFL(string ffl, int year)
        {
            var parameters = new DynamicParameters();
            parameters.Add("@FFL", ffl);
            parameters.Add("@Year", year);
            using (IDbConnection cnn = new SqlConnection(ConfigurationManager.ConnectionStrings["conn"].ToString()))
            {
                // COUNT(1) yields 0 when the FFL has no forms started in that year, so the next
                // docket sequence starts at 1.
                return cnn.ExecuteScalar<int>("SELECT COUNT(1) FROM CT4473 WHERE FFL = @FFL AND YEAR(DateTimeStart) = @Year", parameters);
            }
        }

        /// <summary>
        /// Saves a transfer form through a stored procedure and changes the passed record on the
        /// way: it fills in DocketNumber when that is null and may set DateTimeFinish, so the
        /// caller sees both values afterwards. Returns true once saved, false when a value does not
        /// fit its SQL type.
        /// </summary>
        public bool InsertUpdateCT4473(CT4473 record, bool Update = false)
        {
            bool result = true;
            var parameters = new DynamicParameters();
            parameters.Add("@DateTimeStart", record.DateTimeStart);
            parameters.Add("@TheSale", record.TheSale);
            parameters.Add("@PrintedName", record.PrintedName);
            parameters.Add("@FFL", record.FFL);
            parameters.Add("@Dealers", record.Dealers);
            parameters.Add("@DealerLicence", record.DealerLicence);
            parameters.Add("@Manufacturer", record.Manufacturer);
            parameters.Add("@Type", record.Type);
            parameters.Add("@Model", record.Model);
            parameters.Add("@SerialNumber", record.SerialNumber);
            parameters.Add("@Caliber", record.Caliber);
            parameters.Add("@OAL", record.OAL);
            parameters.Add("@BBL", record.BBL);
            parameters.Add("@CountryImport", record.CountryImport);
            parameters.Add("@ATFFirearmType", record.ATFFirearmType);
            parameters.Add("@NameManufacturerImporter", record.NameManufacturerImporter);
            // The two address parts are joined with nothing between them, so "12 Main St" and "Apt
            // 4" are sent as "12 Main StApt 4". A null part adds nothing to the result.
            parameters.Add("@Address", record.Address + "" + record.Address2);
            parameters.Add("@City", record.City);
            parameters.Add("@State", record.State);
            parameters.Add("@FirearmType", record.FirearmType);
            parameters.Add("@Description", record.Description);
            parameters.Add("@EffectiveDate", record.EffectiveDate);
            // UIC is sent as an empty string here; the record is never consulted for it.
            parameters.Add("@UIC", "");
            // A docket number that is already set is kept, so re-saving a record does not advance
            // the sequence.
            if (record.DocketNumber == null)
            {
                // The docket number is "T", the current two-digit year, the store number and the
                // next sequence. The sequence counts forms for the FFL, not the store, in the
                // current year rather than the form's start year. With store "05" and 41 forms
                // already counted, the last argument is 41 + 1 = 42, added as an int before
                // concatenation, giving "T" + yy + "05" + "42".
                record.DocketNumber = string.Concat("T", DateTime.Now.ToString("yy"), record.StoreNumber,
                    +   GetLastDocketFFL(record.FFL, DateTime.Now.Year) + 1);
            }
            parameters.Add("@DocketNumber", record.DocketNumber);
            parameters.Add("@StoreNumber", record.StoreNumber);
            parameters.Add("@SalesRep", record.SalesRep);
            // A DateTimeFinish left at DateTime.MinValue is out of range for SQL datetime. It is
            // replaced with SqlDateTime.MinValue, the earliest value that type holds, and the
            // caller's record keeps that replacement.
            if (!(record.DateTimeFinish == DateTime.MinValue))
            {
            }
            else
            {
                record.DateTimeFinish = System.Data.SqlTypes.SqlDateTime.MinValue.Value;
            }
            parameters.Add("@DateTimeFinish", record.DateTimeFinish);
            parameters.Add("@COMPLETED", record.COMPLETED);
            parameters.Add("@Longitude", record.Longitude);
            parameters.Add("@Latitude", record.Latitude);
            parameters.Add("@CustomerType", record.CustomerType);
            parameters.Add("@CreatedBy", record.CreatedBy);
            parameters.Add("@HomeCountyorParish", record.HomeCountyorParish);
            parameters.Add("@CustZip", record.CustZip);
            parameters.Add("@CertOfClearance", record.CertOfClearance);
            parameters.Add("@FINALIZED", record.FINALIZED);
            parameters.Add("@PermitExpireDate", record.PermitExpireDate);
            parameters.Add("@PermitNumber", record.PermitNumber);
            parameters.Add("@CustomValue1", record.CustomValue1);
            parameters.Add("@CustomValue2", record.CustomValue2);

            // Only SqlTypeException is caught below. Connection failures and errors raised by the
            // stored procedures reach the caller, while the record keeps any DocketNumber and
            // DateTimeFinish set above.
            try
            {
                using (IDbConnection cnn = new SqlConnection(ConfigurationManager.ConnectionStrings["conn"].ToString()))
                {
                    // Both procedures get the identical parameter set. Update only chooses between
                    // the upsert and the plain insert.
                    if (Update == true)
                    {
                        cnn.Execute("usp_UpsertCT4473", parameters, commandType: CommandType.StoredProcedure);
                    }
                    else
                    {
                        cnn.Execute("usp_InsertCT4473", parameters, commandType: CommandType.StoredProcedure);
                    }
                }
            }
            catch (System.Data.SqlTypes.SqlTypeException ex)
            {
                // The message goes only to the console, and the caller sees just the false result.
                Console.WriteLine(ex.Message);
                result = false;
            }

            return result;
        }
        #endregion

        #region user methods
        /// <summary>
        /// Returns whatever usp_GetUsers yields, as an empty list when it returns no rows.
        /// </summary>
        public List<User_Model> GetActiveUsers()
        {
            using (IDbConnection cnn = new SqlConnection(ConfigurationManager.
                ConnectionStrings["conn"].ToString()))
            {
                // Active users
                var output = cnn.Query<User_Model>("EXEC dbo.usp_GetUsers", new { }).ToList();

                return output;
            }
        }

        public User_Model GetUserByUsername(string user_name)
        {
            using (IDbConnection cnn = new SqlConnection(ConfigurationManager.
                ConnectionStrings["conn"].ToString()))
            {
                // First throws InvalidOperationException when no user has that name. When several
                // rows come back, only the first is used.
                var output = cnn.Query<User_Model>("EXEC dbo.usp_GetUserByUsername @user_name",
                    new { user_name }).First();

                return output;
            }
        }

        public User_Model GetUserByID(int id)
        {
            using (IDbConnection cnn = new SqlConnection(ConfigurationManager.
                ConnectionStrings["conn"].ToString()))
            {
                // Same rule as the lookup by name: an unknown id throws rather than returning
                // null.
                var output = cnn.Query<User_Model>("EXEC dbo.usp_GetUserByID @id", new { id }).First();

                return output;
            }
        }
        #endregion

        #region ATF Firearm Type methods
        public List<ATFFirearmType_Model> GetATFFirearmTypes()
        {
            using (IDbConnection cnn = new SqlConnection(ConfigurationManager.
                ConnectionStrings["conn"].ToString()))
            {
                // Get all ATF Firearm Types
                var output = cnn.Query<ATFFirearmType_Model>("EXEC dbo.[usp_GetATFFirearmTypes]", new { }).ToList();
                return output;
            }
        }

        /// <summary>
        /// Maps a firearm code to its type name through a direct query rather than a stored
        /// procedure.
        /// </summary>
        public string GetATFFirearmType(string firearmtype)
        {
            var parameters = new DynamicParameters();
            parameters.Add("@firearmtype", firearmtype);
            string sql = "SELECT FirearmType FROM dbo.ATFFirearmType WHERE FirearmCode = @firearmtype";
            using (IDbConnection cnn = new SqlConnection(ConfigurationManager.
                ConnectionStrings["conn"].ToString()))
            {
                // ExecuteScalar returns the first column of the first row, or null when no row has
                // that FirearmCode.
                var output = cnn.ExecuteScalar<string>(sql, parameters);

                return output;
            }
        }
        #endregion

        #region State methods
        public List<State_Model> GetStates()
        {
            using (IDbConnection cnn = new SqlConnection(ConfigurationManager.
                ConnectionStrings["conn"].ToString()))
            {
                // Returns every row from usp_GetStates, mapped by column name onto State_Model.
                var output = cnn.Query<State_Model>("EXEC dbo.usp_GetStates", new { }).ToList();

                return output;
            }
        }

        public State_Model GetLongState(string short_state)
        {
            using (IDbConnection cnn = new SqlConnection(ConfigurationManager.
                ConnectionStrings["conn"].ToString()))
            {
                // Expands an abbreviation through usp_GetLongState. First throws when the
                // procedure returns no row.
                var output = cnn.Query<State_Model>("EXEC dbo.usp_GetLongState @short_state",
                    new { short_state }).First();

                return output;
            }
        }
        #endregion

        #region Military methods
        // Military Bases

        /// <summary>
        /// Gets a list of the military bases
        /// </summary>
        public List<MilitaryBase_Model> GetBases()
        {
            using (IDbConnection cnn = new SqlConnection(ConfigurationManager.
                ConnectionStrings["conn"].ToString()))
            {
                // Returns the result of usp_GetBases, as an empty list when it returns no rows.
                var output = cnn.Query<MilitaryBase_Model>("EXEC dbo.usp_GetBases", new { }).ToList();

                return output;
            }
        }
        #endregion

        /// <summary>
        /// Looks up a licence from its region, district and sequence parts, passed to
        /// usp_GetFFLNumber in that order.
        /// </summary>
        public FFL_List_Model GetFFLNumber(string lic_regn, string lic_dist, string lic_seqn)
        {
            try
            {

                using (IDbConnection cnn = new SqlConnection(ConfigurationManager.
                    ConnectionStrings["conn"].ToString()))
                {
                    var output = cnn.Query<FFL_List_Model>
                        ("EXEC dbo.usp_GetFFLNumber @lic_regn, @lic_dist, @lic_seqn",
                        new { lic_regn, lic_dist, lic_seqn }).First();

                    return output;
                }
            }
            catch {
                // The bare catch turns every failure into null: no matching licence (First
                // throwing), a missing connection string or a SQL error. A null result therefore
                // does not tell these cases apart.
                return null;
            }

            
        }

        public List<UserSetting_Model> GetUserSettings()
        {
            using (IDbConnection cnn = new SqlConnection(ConfigurationManager.
                ConnectionStrings["conn"].ToString()))
            {
                // Returns every row from usp_GetUserSettings. No user is passed, so any filtering
                // is left to the procedure.
                var output = cnn.Query<UserSetting_Model>("EXEC dbo.usp_GetUserSettings", new { })
                    .ToList();

                return output;
            }
        }
    }
}
