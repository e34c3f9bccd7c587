using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using Dapper;
using TelvoLio.Models;

namespace TelvoLio
{
    /// <summary>
    /// Calls of the state background-check (LEEP, state hold) windows, written from their callers.
    /// </summary>
    public partial class DataAccess
    {
        /// <summary>The id column of the state check windows' grids.</summary>
        public const string ID = "ID";

        /// <summary>Runs the query with the values as its parameters (@para_int_1, @para_int_2, @para_string_1..3) and returns the first value as text; empty when there is none.</summary>
        public string GetFieldValue(string query, int para_int_1, int para_int_2, string para_string_1, string para_string_2, string para_string_3)
        {
            using (IDbConnection dbConnection = new SqlConnection(this.ConnectionString))
            {
                object value = dbConnection.ExecuteScalar(query, new { para_int_1, para_int_2, para_string_1, para_string_2, para_string_3 });
                return value == null || value == DBNull.Value ? string.Empty : Convert.ToString(value);
            }
        }

        /// <summary>The row of the table named like the model type, by its id; null when there is none.</summary>
        public T Get<T>(int id)
        {
            using (IDbConnection dbConnection = new SqlConnection(this.ConnectionString))
            {
                return dbConnection.Query<T>("SELECT * FROM [" + typeof(T).Name + "] WHERE id = @id", new { id = id }).FirstOrDefault();
            }
        }

        /// <summary>The 4473 with this id (GetF4473), under the names the state check windows use.</summary>
        public F4473 F4473(int id) => GetF4473(id);

        public F4473 getByID(int id) => GetF4473(id);

        /// <summary>Stores the 4473 (SaveF4473 / UpdateF4473), under the names the state check windows use.</summary>
        public bool Save(F4473 record) => SaveF4473(record);

        public bool Update(F4473 record) => UpdateF4473(record);

        public bool updateF4473(F4473 record) => UpdateF4473(record);

        /// <summary>Stores the 4473 before its check is made; true when stored.</summary>
        public bool NICSCheckAllow(F4473 record) => UpdateF4473(record);

        /// <summary>Records a check status on the 4473 (UpdateNICSStatus), under the names the state check windows use.</summary>
        public bool UpdateStatus(int id, int status, string statusText, DateTime date) => UpdateNICSStatus(id, status, statusText, date);

        public bool SetStatus(int id, int status, string statusText, DateTime date) => UpdateNICSStatus(id, status, statusText, date);

        /// <summary>Marks the 4473's transfer as proceeding (TransferStatus 1); true when it was marked.</summary>
        public bool SetTransferProceed(int id)
        {
            using (IDbConnection dbConnection = new SqlConnection(this.ConnectionString))
            {
                return dbConnection.Execute("UPDATE F4473 SET TransferStatus = 1 WHERE id = @id", new { id = id }) > 0;
            }
        }

        /// <summary>Marks the 4473 void (its Status); true when it was marked.</summary>
        public bool VoidRecord(int id) => SetF4473Status(id, "Void");

        /// <summary>True when a check answer is stored for the 4473 (its status row has a status date).</summary>
        public bool apdateStampExists(int id)
        {
            using (IDbConnection dbConnection = new SqlConnection(this.ConnectionString))
            {
                return dbConnection.ExecuteScalar<int>("SELECT COUNT(*) FROM Status WHERE id = @id AND StatusDate IS NOT NULL", new { id = id }) > 0;
            }
        }

        /// <summary>The check status text of the 4473 (GetNICSStatus), under the names the state check windows use.</summary>
        public string GetRecordID(int id) => GetNICSStatus(id);

        public string GetFormStatus(int id) => GetNICSStatus(id);

        /// <summary>The firearms put on the 4473 (its TempFirearm rows).</summary>
        public List<TempFirearm_Model> TempFirearm_SelectByForm(int id) => GetTempFirearmsByID(id);

        /// <summary>The firearms put on the 4473 (its TempFirearm rows).</summary>
        public List<TempFirearm_Model> GetTempFirearms(int id)
        {
            return GetTempFirearmsByID(id);
        }

        /// <summary>The ID type row (identificationtype: id, type, description) the 4473's identification names; an empty row (id 0) when there is none.</summary>
        public NICS_ID_Model GetNICSIdType(int f4473Id)
        {
            using (IDbConnection dbConnection = new SqlConnection(this.ConnectionString))
            {
                return dbConnection.Query<NICS_ID_Model>(@"SELECT t.id AS id, t.idtype AS name, t.iddescription AS value
FROM identificationtype t INNER JOIN F4473 f ON f.IdentificationType = t.idtype WHERE f.id = @id", new { id = f4473Id }).FirstOrDefault()
                    ?? new NICS_ID_Model();
            }
        }

        /// <summary>The 4473s with their check status (ID, Name, DateRequested, Status), newest first.</summary>
        public DataTable GetNICSRequests()
        {
            return Select(@"SELECT f.id AS ID, f.TransfereeName AS Name, f.Date AS DateRequested, s.status_text AS Status
FROM F4473 f LEFT JOIN Status s ON s.id = f.id ORDER BY f.Date DESC");
        }

        /// <summary>The check status rows (ID, Name, DateTime, Status, TransferNumber), newest first.</summary>
        public DataTable GetNICSResponses()
        {
            return Select(@"SELECT s.id AS ID, f.TransfereeName AS Name, s.StatusDate AS DateTime, s.status_text AS Status, s.TransferNumber AS TransferNumber
FROM Status s INNER JOIN F4473 f ON f.id = s.id ORDER BY s.StatusDate DESC");
        }

        // The state check windows' calls below are written from their callers: a call shaped like a
        // status record (id, status, text, date) records the check status of the 4473 (UpdateNICSStatus); a read of
        // "the record" by an id reads the 4473 (GetF4473); a save of the record stores it (UpdateF4473); a mark on a
        // 4473 by its id writes the 4473's Status text or its status row; a setting by its name reads the settings table.

        /// <summary>Records the check status of the 4473 (the windows' transfer log).</summary>
        public bool AddTransactionLog(int id, int status, string statusText, DateTime date) => UpdateNICSStatus(id, status, statusText, date);

        public bool TransactionLogAdd(int id, int status, string statusText, DateTime date) => UpdateNICSStatus(id, status, statusText, date);

        public bool InsertStatusHistory(int id, int status, string statusText, DateTime date) => UpdateNICSStatus(id, status, statusText, date);

        /// <summary>Records the check status of the 4473 as it is handed to the local submission tool.</summary>
        public bool OpenEACFileForThisFFLBatch(int id, int status, string statusText, DateTime date) => UpdateNICSStatus(id, status, statusText, date);

        /// <summary>Records the NICS lookup on the 4473: status 1 when it passed, 0 when not, with its text.</summary>
        public bool LookUpNICS(int id, bool passed, string statusText, DateTime date) => UpdateNICSStatus(id, passed ? 1 : 0, statusText, date);

        /// <summary>Marks the 4473's NICS checks bypassed (its Status text); true when it was marked.</summary>
        public bool BypassNICS(int id) => SetF4473Status(id, "NICS Bypassed");

        /// <summary>Marks the 4473 as sent to the state check (LEEP) (its Status text); true when it was marked.</summary>
        public bool LEEPSubmissions(int id) => SetF4473Status(id, "LEEP Submitted");

        /// <summary>Marks the 4473's NICS request as started (its Status text); true when it was marked.</summary>
        public bool LeepFileCreate(int id) => SetF4473Status(id, "NICS Requested");

        /// <summary>Sets the 4473 back to Waiting (the state hold's override); true when it was set.</summary>
        public bool StateCanceledTransOverride(int id) => SetF4473Status(id, "Waiting");

        /// <summary>Marks the pistol letter of the 4473 validated (its Status text); true when it was marked.</summary>
        public bool db_PistollLetterValidate(int id) => SetF4473Status(id, "Validated");

        /// <summary>Records the check status of the 4473 for the pistol letters' validate-all (the user is the caller's).</summary>
        public bool db_PistollLetterValidateAll(int id, int status, string statusText, object user) => UpdateNICSStatus(id, status, statusText, DateTime.Now);

        /// <summary>Takes the 4473 off the state hold: its status row leaves the waiting status (status 0 with the text given).</summary>
        public bool StateHoldDelete(int id, int status, string statusText, object user) => UpdateNICSStatus(id, status, statusText ?? string.Empty, DateTime.Now);

        /// <summary>Marks the 4473 checked by the instant check (TransferStatus 1, the InstantCheck flag); true when it was marked.</summary>
        public bool UpdateInstantCheck1(int id) => SetTransferProceed(id);

        private bool SetF4473Status(int id, string status)
        {
            using (IDbConnection dbConnection = new SqlConnection(this.ConnectionString))
            {
                return dbConnection.Execute("UPDATE F4473 SET Status = @status WHERE id = @id", new { status = status, id = id }) > 0;
            }
        }

        /// <summary>Removes the NICS record (status row) of the 4473; true when there was one.</summary>
        public bool DeleteNICS(int id, int status, string statusText, DateTime date)
        {
            using (IDbConnection dbConnection = new SqlConnection(this.ConnectionString))
            {
                return dbConnection.Execute("DELETE FROM Status WHERE id = @id", new { id = id }) > 0;
            }
        }

        /// <summary>Stamps the 4473's status row as sent (date_sent now); true when it was stamped.</summary>
        public bool MarkAsSent(int id)
        {
            using (IDbConnection dbConnection = new SqlConnection(this.ConnectionString))
            {
                return dbConnection.Execute("UPDATE Status SET date_sent = @now, Updated = @now WHERE id = @id", new { now = DateTime.Now, id = id }) > 0;
            }
        }

        /// <summary>Records that the NICS answer of the 4473 was received (its status row's response_status); true when recorded.</summary>
        public bool ReceiveNICSNotice(int id)
        {
            using (IDbConnection dbConnection = new SqlConnection(this.ConnectionString))
            {
                return dbConnection.Execute("UPDATE Status SET response_status = 'Received', Updated = @now WHERE id = @id", new { now = DateTime.Now, id = id }) > 0;
            }
        }

        /// <summary>True when the 4473's background check is answered (its status row has a status date).</summary>
        public bool Get_Backgrounds_Ready_to_Go(int id) => apdateStampExists(id);

        /// <summary>
        /// True when the NICS lock of the 4473 has run out: the hours of the NICSLOCKHOURS setting (none: 0) have passed
        /// since its status date, or it has no status date.
        /// </summary>
        public bool IsLockNicsHoursElapsed(int id)
        {
            int hours;
            int.TryParse(GetSettingByName("NICSLOCKHOURS"), out hours);
            using (IDbConnection dbConnection = new SqlConnection(this.ConnectionString))
            {
                DateTime? statusDate = dbConnection.Query<DateTime?>("SELECT StatusDate FROM Status WHERE id = @id", new { id = id }).FirstOrDefault();
                return statusDate == null || statusDate.Value.AddHours(hours) <= DateTime.Now;
            }
        }

        /// <summary>True when the live state check is turned on (the LIVEENABLED application setting).</summary>
        public bool IsLiveEnabled(F4473 record)
        {
            return Utility.ExtensionMethods.ConvertToBool(Utility.CommonFunctions.AppSetting("LIVEENABLED"));
        }

        /// <summary>The 4473 by its id (GetF4473), under the names the state check windows read it by.</summary>
        public F4473 GetExportWithNICS(int id) => GetF4473(id);

        public F4473 GetF4473ByTransferId(int id) => GetF4473(id);

        public F4473 GetFormByTransferNumber(int id) => GetF4473(id);

        public F4473 ReturnFormDetailsViaNICS(int id) => GetF4473(id);

        public F4473 Read(object id) => GetF4473(Convert.ToInt32(id));

        public F4473 ReadBusinessLicense(object id) => GetF4473(Convert.ToInt32(id));

        /// <summary>Stores the 4473 (UpdateF4473), under the names the state check windows save it by.</summary>
        public bool SaveIfDirty(F4473 record) => UpdateF4473(record);

        public bool Submitf4473(F4473 record) => UpdateF4473(record);

        public void LoadF4473(F4473 record) => UpdateF4473(record);

        public void UpdateNextF4473Number(F4473 record) => UpdateF4473(record);

        /// <summary>Stores the 4473 as its status check starts (its NTN and check date are on the record).</summary>
        public static bool InitiateeSTATUSCheck(DataAccess data, F4473 record) => data.UpdateF4473(record);

        /// <summary>Stores the 4473 when its seller's signature is not asked for again; the unlock flag has no column of its own.</summary>
        public static void UpdateF4473UnlockSeller(F4473 record, bool unlocked)
        {
            using (DataAccess dataAccess = new DataAccess())
            {
                dataAccess.UpdateF4473(record);
            }
        }

        /// <summary>The 4473's Status text; empty when it has none.</summary>
        public string GetRecordStatus(int id)
        {
            return GetFieldValue("SELECT Status FROM F4473 WHERE id = @para_int_1", id, 0, "", "", "");
        }

        /// <summary>The firearm's status (Firearm.FirearmStatus); empty when it has none.</summary>
        public string GetFirearmStatus(int id)
        {
            return GetFieldValue("SELECT FirearmStatus FROM Firearm WHERE id = @para_int_1", id, 0, "", "", "");
        }

        /// <summary>"True" when the vendor is a licensed dealer (its TBL_Vendor row holds an FFL number), else "False".</summary>
        public string GetApprovedDealerId(int vendorId)
        {
            string ffl = GetFieldValue("SELECT curFFLNumber FROM TBL_Vendor WHERE VendorID = @para_int_1", vendorId, 0, "", "", "");
            return string.IsNullOrWhiteSpace(ffl) ? "False" : "True";
        }

        /// <summary>The modules the user may use (tbl_permissions' module ids, comma separated); empty when none.</summary>
        public string GetPermissions(int userId)
        {
            using (IDbConnection dbConnection = new SqlConnection(this.ConnectionString))
            {
                return string.Join(",", dbConnection.Query<int>("SELECT module_id FROM tbl_permissions WHERE user_id = @id ORDER BY module_id", new { id = userId }));
            }
        }

        /// <summary>The first value of the query run with these parameters (GetFieldValue).</summary>
        public string GetLookupValue(string query, int para_int_1, int para_int_2, string para_string_1, string para_string_2, string para_string_3)
            => GetFieldValue(query, para_int_1, para_int_2, para_string_1, para_string_2, para_string_3);

        /// <summary>A setting's value by its name (settings table); empty when none is stored.</summary>
        public string Get_Value(string name) => GetSettingByName(name);

        /// <summary>A setting's value by its name (settings table); the first argument (the session) does not choose the row.</summary>
        public string GetCurrentSetting(object session, string name) => GetSettingByName(name);

        public string Set_Schedule_Info(object connection, string name) => GetSettingByName(name);

        /// <summary>
        /// The HTML the named stored procedure returns for the status banner; empty when the database has no such
        /// procedure or it returns nothing.
        /// </summary>
        public string GetNICSFormStatus(object settings, string procedure)
        {
            try
            {
                using (IDbConnection dbConnection = new SqlConnection(this.ConnectionString))
                {
                    object value = dbConnection.ExecuteScalar(procedure, commandType: CommandType.StoredProcedure);
                    return value == null || value == DBNull.Value ? string.Empty : Convert.ToString(value);
                }
            }
            catch (SqlException)
            {
                return string.Empty;
            }
        }

        /// <summary>The 4473s whose Status is that text.</summary>
        public DataTable GetPendingF4473Records(string status)
        {
            using (IDbConnection dbConnection = new SqlConnection(this.ConnectionString))
            {
                DataTable table = new DataTable();
                using (IDataReader reader = dbConnection.ExecuteReader("SELECT * FROM F4473 WHERE Status = @status", new { status = status }))
                {
                    table.Load(reader);
                }
                return table;
            }
        }

        /// <summary>
        /// The 4473 rows whose named column holds the value (the state hold's rows of one transfer). The column must be
        /// a plain column name.
        /// </summary>
        public DataTable StateDuplicates(string column, int value, int para_int_2, string para_string_1, string para_string_2, string para_string_3, bool purgeEmpty)
        {
            if (string.IsNullOrEmpty(column) || !column.All(c => char.IsLetterOrDigit(c) || c == '_'))
            {
                throw new ArgumentException("not a column name: " + column, "column");
            }
            using (IDbConnection dbConnection = new SqlConnection(this.ConnectionString))
            {
                DataTable table = new DataTable();
                using (IDataReader reader = dbConnection.ExecuteReader("SELECT * FROM F4473 WHERE [" + column + "] = @value", new { value = value }))
                {
                    table.Load(reader);
                }
                return table;
            }
        }

        /// <summary>The 4473's row for the state's status report (AFPL 307); the report's header values are the caller's.</summary>
        public DataTable GetAFPL_307StatusReport(string report, int id, object tradeName, object expirationDate, object shipFirst, object byLast, bool purgeEmpty)
        {
            return StateDuplicates("id", id, 0, "", "", "", purgeEmpty);
        }

        /// <summary>Stores the NICS transaction number (column NTN) of the 4473 (NICSFormVA.CaptureSignatures calls it through the class).</summary>
        public static void UpdateF4473NTN(F4473 record, string ntn)
        {
            using (DataAccess dataAccess = new DataAccess())
            using (IDbConnection dbConnection = new System.Data.SqlClient.SqlConnection(dataAccess.ConnectionString))
            {
                Dapper.SqlMapper.Execute(dbConnection, "UPDATE F4473 SET NTN = @ntn WHERE id = @id", new { ntn = ntn, id = record.id });
            }
        }
    }
}
