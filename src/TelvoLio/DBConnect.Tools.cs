using System;
using System.Data;
using System.Data.SqlClient;

namespace TelvoLio
{
    /// <summary>
    /// Statements of the report, acquisition and tool windows (written from their callers).
    /// </summary>
    public partial class DBConnect
    {
        /// <summary>
        /// Ends the gunsmith acquisition window's session: the temporary acquisition rows kept under its key (TempAcqSum's
        /// SertempId) go.
        /// </summary>
        public void ReleaseSession(int para_int_1)
        {
            NonQueryWith("DELETE FROM TempAcqSum WHERE SertempId = @key", "@key", para_int_1);
        }

        /// <summary>The ATF firearm types (ATFFirearmType), one row each under firearmType, for the firearm type list.</summary>
        public DataTable getFirearmTypes()
        {
            return Select("SELECT DISTINCT FirearmType AS firearmType FROM ATFFirearmType WHERE FirearmType IS NOT NULL ORDER BY FirearmType", 0, 0, "", "", "", false);
        }

        /// <summary>True when the application's status setting (AppStatus) is that status ("OnLine"), in any case.</summary>
        public bool IsAppStatus(string para_string_1)
        {
            return string.Equals(GetSetting("AppStatus"), para_string_1, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Records a dealer found by the FFL search (Mainform.CellButtonEditor: licence name, business name, an always empty value,
        /// premises street, city, state, zip, FFL number, licence expiry, check time, FFL type) in Vendor: the row with that
        /// FFL number is updated, or added when there is none. The third value's column is not shown by the caller and is not
        /// stored.
        /// </summary>
        public void DoesFFLExist(string para_string_1, string para_string_2, string para_string_3, string para_string_4, string para_string_5, string para_string_6, string para_string_7, string para_string_8, DateTime para_date_1, DateTime para_date_2, int para_int_1)
        {
            const string update = "UPDATE Vendor SET LICENSEE_NAME = @licensee, Name = @name, " +
                "Street1 = @street, City = @city, State = @state, ZipCode = @zip, " +
                "PREMISE_ADDRESS1 = @street, PREMISE_CITY = @city, PREMISE_STATE = @state, PREMISE_ZIP_CODE = @zip, " +
                "ExpireDate = @expires, EXPIRATION_DATE = @expires, verifiedDate = @checked, FFLTYPE = @type " +
                "WHERE FFLNumber = @ffl";
            const string insert = "INSERT INTO Vendor (FFLNumber, LICENSEE_NAME, Name, Street1, City, State, ZipCode, " +
                "PREMISE_ADDRESS1, PREMISE_CITY, PREMISE_STATE, PREMISE_ZIP_CODE, ExpireDate, EXPIRATION_DATE, verifiedDate, FFLTYPE) " +
                "VALUES (@ffl, @licensee, @name, @street, @city, @state, @zip, @street, @city, @state, @zip, @expires, @expires, @checked, @type)";
            if (TryOpen())
            {
                try
                {
                    foreach (string sql in new[] { update, insert })
                    {
                        SqlCommand cmd = new SqlCommand(sql, connection);
                        cmd.Parameters.AddWithValue("@ffl", para_string_8 ?? string.Empty);
                        cmd.Parameters.AddWithValue("@licensee", para_string_1 ?? string.Empty);
                        cmd.Parameters.AddWithValue("@name", para_string_2 ?? string.Empty);
                        cmd.Parameters.AddWithValue("@street", para_string_4 ?? string.Empty);
                        cmd.Parameters.AddWithValue("@city", para_string_5 ?? string.Empty);
                        cmd.Parameters.AddWithValue("@state", para_string_6 ?? string.Empty);
                        cmd.Parameters.AddWithValue("@zip", para_string_7 ?? string.Empty);
                        cmd.Parameters.AddWithValue("@expires", para_date_1);
                        cmd.Parameters.AddWithValue("@checked", para_date_2);
                        cmd.Parameters.AddWithValue("@type", para_int_1.ToString());
                        if (cmd.ExecuteNonQuery() > 0)
                        {
                            break;
                        }
                    }
                }
                catch (Exception ex)
                {
                    Log.add(ex.ToString(), "DBConnect", 0);
                }
                finally { CloseConnection(); }
            }
        }

        /// <summary>
        /// How many rows of the image table hold images of that type for that firearm (ImageClass.ImageExists: the table,
        /// the type and the firearm); the other values the caller passes (empty texts, false) narrow nothing and are not used.
        /// </summary>
        public int GetCountFromDBTable(string para_string_1, int para_int_1, int para_int_2, string para_string_2, string para_string_3, string para_string_4, bool para_bool_1)
        {
            return Convert.ToInt32(ScalarWith("SELECT COUNT(*) FROM [" + (para_string_1 ?? string.Empty).Replace("]", "]]") + "] WHERE [type] = @type AND [firearm_id] = @firearm_id", "@type", para_int_1, "@firearm_id", para_int_2) ?? 0);
        }

        /// <summary>A value the FFL search window keeps between sessions (MainForm.RefreshResults/Mainform: "infobar" and others): the application setting of that name.</summary>
        public string GetLPT3(string para_string_1)
        {
            return GetSetting(para_string_1);
        }

        /// <summary>
        /// The dashboard's reviews of one grid (QuickView: the filter on Schoolwide and HighRisk, the level and grade, the
        /// dates): the QuickView rows of that level and grade reviewed between the two dates, both days included, that the
        /// filter keeps; through GetData. The filter's scope text "ALL District" names every district: no condition.
        /// </summary>
        public object GetQuickViewData(string para_string_1, int para_int_1, int para_int_2, DateTime para_date_1, DateTime para_date_2, string para_string_2, bool para_bool_1)
        {
            return GetData("SELECT * FROM QuickView WHERE Level = @para_int_1 AND Grade = @para_int_2 AND ReviewDate >= @para_date_1 AND ReviewDate < DATEADD(day, 1, @para_date_2) AND " + para_string_1.Replace("ALL District", ""),
                para_int_1, para_int_2, para_date_1.Date, para_date_2.Date, para_string_2, para_bool_1);
        }

        /// <summary>The vendor's record (VendorEditForm reads its active flag): GetVendorInfo, as VendorDB.GetVendorById reads it.</summary>
        public DataTable GetVendorItems(int para_int_1, bool para_bool_1)
        {
            return GetVendorInfo(para_int_1, para_bool_1);
        }

        /// <summary>
        /// Stores a window's flag (MainForm.MapMarkers: ("Dashboard", "Y"/"N", "Search")): the value under the name in the section,
        /// as SaveSetting(name, value, section) does. True when stored.
        /// </summary>
        public bool ReconcileRecordandGetErrMessage(string para_string_1, string para_string_2, string para_string_3)
        {
            return SaveSetting(para_string_3, para_string_2, para_string_1);
        }

        /// <summary>Stores a value GetLPT3 reads back (MainForm.RefreshResults: the typed address): the application setting of that name. True when stored.</summary>
        public bool SetLPT3(string para_string_1, string para_string_2)
        {
            return SaveSetting(para_string_1, para_string_2);
        }
    

        /// <summary>A named count of the dashboard: the stored procedure of that name run with the two values (ExecuteScalar); 0 when none.</summary>
        public int GetCount(string para_string_1, string para_string_2, string para_string_3)
        {
            return Convert.ToInt32(ExecuteScalar(para_string_1, para_string_2, para_string_3) ?? 0);
        }

        /// <summary>A named count of the dashboard over two dates: the stored procedure of that name run with them; 0 when none.</summary>
        public int GetCount(string para_string_1, DateTime para_date_1, DateTime para_date_2)
        {
            return Convert.ToInt32(ProcedureScalar(para_string_1, para_date_1, para_date_2) ?? 0);
        }

        /// <summary>
        /// A named value of the dashboard ("TotalLicenseeReviewed", "LastLoginFailed"): the first value the stored procedure
        /// of that name returns, run with the two values as @para_string_1 and @para_string_2; null when none or on failure.
        /// </summary>
        public object ExecuteScalar(string para_string_1, string para_string_2, string para_string_3)
        {
            return ProcedureScalar(para_string_1, para_string_2, para_string_3);
        }

        private object ProcedureScalar(string procedure, object first, object second)
        {
            return OnConnection(null, () =>
            {
                SqlCommand command = new SqlCommand(procedure, connection);
                command.CommandType = CommandType.StoredProcedure;
                bool dates = first is DateTime;
                command.Parameters.AddWithValue(dates ? "@para_date_1" : "@para_string_1", first ?? DBNull.Value);
                command.Parameters.AddWithValue(dates ? "@para_date_2" : "@para_string_2", second ?? DBNull.Value);
                object value = command.ExecuteScalar();
                return value == DBNull.Value ? null : value;
            });
        }
    }
}
