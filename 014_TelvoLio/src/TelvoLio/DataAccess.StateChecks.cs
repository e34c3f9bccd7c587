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
    /// Calls of the 014 state background-check (LEEP, state hold) windows whose statements are not shipped: each says so when called (written from its callers).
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
        public bool VoidRecord(int id)
        {
            using (IDbConnection dbConnection = new SqlConnection(this.ConnectionString))
            {
                return dbConnection.Execute("UPDATE F4473 SET Status = 'Void' WHERE id = @id", new { id = id }) > 0;
            }
        }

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
            return StateCheckTable(@"SELECT f.id AS ID, f.TransfereeName AS Name, f.Date AS DateRequested, s.status_text AS Status
FROM F4473 f LEFT JOIN Status s ON s.id = f.id ORDER BY f.Date DESC");
        }

        /// <summary>The check status rows (ID, Name, DateTime, Status, TransferNumber), newest first.</summary>
        public DataTable GetNICSResponses()
        {
            return StateCheckTable(@"SELECT s.id AS ID, f.TransfereeName AS Name, s.StatusDate AS DateTime, s.status_text AS Status, s.TransferNumber AS TransferNumber
FROM Status s INNER JOIN F4473 f ON f.id = s.id ORDER BY s.StatusDate DESC");
        }

        private DataTable StateCheckTable(string sql)
        {
            using (IDbConnection dbConnection = new SqlConnection(this.ConnectionString))
            {
                DataTable table = new DataTable();
                using (IDataReader reader = dbConnection.ExecuteReader(sql))
                {
                    table.Load(reader);
                }
                return table;
            }
        }

        /// <summary>Called from 014/TelvoLio/LEEP/NICSForm.3.cs. What it reads or writes is not shipped and cannot be worked out from its name, callers or the schema.</summary>
        public bool AddTransactionLog(int para_int_1, int para_int_2, string para_string_1, DateTime para_date_1)
        {
            throw new NotSupportedException("DataAccess.AddTransactionLog: its statement is not shipped");
        }

        /// <summary>Called from 014/TelvoLio/LEEP/NICSFormIL.2.cs. What it reads or writes is not shipped and cannot be worked out from its name, callers or the schema.</summary>
        public bool BypassNICS(int para_int_1)
        {
            throw new NotSupportedException("DataAccess.BypassNICS: its statement is not shipped");
        }

        /// <summary>Called from 014/TelvoLio/LEEP/NICSForm.4.cs. What it reads or writes is not shipped and cannot be worked out from its name, callers or the schema.</summary>
        public bool DeleteNICS(int para_int_1, int para_int_2, string para_string_1, DateTime para_date_1)
        {
            throw new NotSupportedException("DataAccess.DeleteNICS: its statement is not shipped");
        }

        /// <summary>Called from 014/TelvoLio/LEEP/NICSFormUT.8.cs. What it reads or writes is not shipped and cannot be worked out from its name, callers or the schema.</summary>
        public string GetApprovedDealerId(int para_int_1)
        {
            throw new NotSupportedException("DataAccess.GetApprovedDealerId: its statement is not shipped");
        }

        /// <summary>Called from 014/TelvoLio/LEEP/NICSFormPA.Designer.cs. What it reads or writes is not shipped and cannot be worked out from its name, callers or the schema.</summary>
        public F4473 GetExportWithNICS(int para_int_1)
        {
            throw new NotSupportedException("DataAccess.GetExportWithNICS: its statement is not shipped");
        }

        /// <summary>Called from 014/TelvoLio/LEEP/NICSFormTN.cs. What it reads or writes is not shipped and cannot be worked out from its name, callers or the schema.</summary>
        public F4473 GetF4473ByTransferId(int para_int_1)
        {
            throw new NotSupportedException("DataAccess.GetF4473ByTransferId: its statement is not shipped");
        }

        /// <summary>Called from 014/TelvoLio/LEEP/NICSForm.9.cs. What it reads or writes is not shipped and cannot be worked out from its name, callers or the schema.</summary>
        public string GetFirearmStatus(int para_int_1)
        {
            throw new NotSupportedException("DataAccess.GetFirearmStatus: its statement is not shipped");
        }

        /// <summary>Called from 014/TelvoLio/LEEP/NICSFormVA.4.cs. What it reads or writes is not shipped and cannot be worked out from its name, callers or the schema.</summary>
        public F4473 GetFormByTransferNumber(int para_int_1)
        {
            throw new NotSupportedException("DataAccess.GetFormByTransferNumber: its statement is not shipped");
        }

        /// <summary>Called from 014/TelvoLio/LEEP/PistolFormWA.4.cs. What it reads or writes is not shipped and cannot be worked out from its name, callers or the schema.</summary>
        public string GetLookupValue(string para_string_1, int para_int_1, int para_int_2, string para_string_2, string para_string_3, string para_string_4)
        {
            throw new NotSupportedException("DataAccess.GetLookupValue: its statement is not shipped");
        }

        /// <summary>Called from 014/TelvoLio/LEEP/NICSFormTN.cs. What it reads or writes is not shipped and cannot be worked out from its name, callers or the schema.</summary>
        public DataTable GetPendingF4473Records(string para_string_1)
        {
            throw new NotSupportedException("DataAccess.GetPendingF4473Records: its statement is not shipped");
        }

        /// <summary>Called from 014/TelvoLio/LEEP/NICSFormCO.7.cs. What it reads or writes is not shipped and cannot be worked out from its name, callers or the schema.</summary>
        public string GetPermissions(int para_int_1)
        {
            throw new NotSupportedException("DataAccess.GetPermissions: its statement is not shipped");
        }

        /// <summary>Called from 014/TelvoLio/LEEP/NICSFormIL.8.cs. What it reads or writes is not shipped and cannot be worked out from its name, callers or the schema.</summary>
        public string GetRecordStatus(int para_int_1)
        {
            throw new NotSupportedException("DataAccess.GetRecordStatus: its statement is not shipped");
        }

        /// <summary>Called from 014/TelvoLio/StateHold/StateWaiting.dev.cs. What it reads or writes is not shipped and cannot be worked out from its name, callers or the schema.</summary>
        public bool Get_Backgrounds_Ready_to_Go(int para_int_1)
        {
            throw new NotSupportedException("DataAccess.Get_Backgrounds_Ready_to_Go: its statement is not shipped");
        }

        /// <summary>Called from 014/TelvoLio/LEEP/NICSFormPA.4.cs. What it reads or writes is not shipped and cannot be worked out from its name, callers or the schema.</summary>
        public string Get_Value(string para_string_1)
        {
            throw new NotSupportedException("DataAccess.Get_Value: its statement is not shipped");
        }

        /// <summary>Called from 014/TelvoLio/LEEP/NICSFormVA.cs. What it reads or writes is not shipped and cannot be worked out from its name, callers or the schema.</summary>
        public bool InsertStatusHistory(int para_int_1, int para_int_2, string para_string_1, DateTime para_date_1)
        {
            throw new NotSupportedException("DataAccess.InsertStatusHistory: its statement is not shipped");
        }

        /// <summary>Called from 014/TelvoLio/LEEP/NICSFormPA.Designer.cs. What it reads or writes is not shipped and cannot be worked out from its name, callers or the schema.</summary>
        public bool IsLiveEnabled(F4473 para_f4473_1)
        {
            throw new NotSupportedException("DataAccess.IsLiveEnabled: its statement is not shipped");
        }

        /// <summary>Called from 014/TelvoLio/LEEP/NICSForm.4.cs. What it reads or writes is not shipped and cannot be worked out from its name, callers or the schema.</summary>
        public bool IsLockNicsHoursElapsed(int para_int_1)
        {
            throw new NotSupportedException("DataAccess.IsLockNicsHoursElapsed: its statement is not shipped");
        }

        /// <summary>Called from 014/TelvoLio/LEEP/NICSForm.2.cs. What it reads or writes is not shipped and cannot be worked out from its name, callers or the schema.</summary>
        public bool LEEPSubmissions(int para_int_1)
        {
            throw new NotSupportedException("DataAccess.LEEPSubmissions: its statement is not shipped");
        }

        /// <summary>Called from 014/TelvoLio/LEEP/NICSForm.7.cs. What it reads or writes is not shipped and cannot be worked out from its name, callers or the schema.</summary>
        public bool LeepFileCreate(int para_int_1)
        {
            throw new NotSupportedException("DataAccess.LeepFileCreate: its statement is not shipped");
        }

        /// <summary>Called from 014/TelvoLio/LEEP/NICSFormVA.2.cs. What it reads or writes is not shipped and cannot be worked out from its name, callers or the schema.</summary>
        public void LoadF4473(F4473 para_f4473_1)
        {
            throw new NotSupportedException("DataAccess.LoadF4473: its statement is not shipped");
        }

        /// <summary>Called from 014/TelvoLio/LEEP/NICSFormIL.2.cs. What it reads or writes is not shipped and cannot be worked out from its name, callers or the schema.</summary>
        public bool LookUpNICS(int para_int_1, bool para_bool_1, string para_string_1, DateTime para_date_1)
        {
            throw new NotSupportedException("DataAccess.LookUpNICS: its statement is not shipped");
        }

        /// <summary>Called from 014/TelvoLio/LEEP/NICSFormIL.6.cs. What it reads or writes is not shipped and cannot be worked out from its name, callers or the schema.</summary>
        public bool MarkAsSent(int para_int_1)
        {
            throw new NotSupportedException("DataAccess.MarkAsSent: its statement is not shipped");
        }

        /// <summary>Called from 014/TelvoLio/StateHold/StateWaiting.dev.cs. What it reads or writes is not shipped and cannot be worked out from its name, callers or the schema.</summary>
        public bool OpenEACFileForThisFFLBatch(int para_int_1, int para_int_2, string para_string_1, DateTime para_date_1)
        {
            throw new NotSupportedException("DataAccess.OpenEACFileForThisFFLBatch: its statement is not shipped");
        }

        /// <summary>Called from 014/TelvoLio/LEEP/NICSForm.3.cs. What it reads or writes is not shipped and cannot be worked out from its name, callers or the schema.</summary>
        public bool ReceiveNICSNotice(int para_int_1)
        {
            throw new NotSupportedException("DataAccess.ReceiveNICSNotice: its statement is not shipped");
        }

        /// <summary>Called from 014/TelvoLio/LEEP/NICSFormCO.cs. What it reads or writes is not shipped and cannot be worked out from its name, callers or the schema.</summary>
        public F4473 ReturnFormDetailsViaNICS(int para_int_1)
        {
            throw new NotSupportedException("DataAccess.ReturnFormDetailsViaNICS: its statement is not shipped");
        }

        /// <summary>Called from 014/TelvoLio/LEEP/NICSFormIL.2.Designer.cs. What it reads or writes is not shipped and cannot be worked out from its name, callers or the schema.</summary>
        public bool SaveIfDirty(F4473 para_f4473_1)
        {
            throw new NotSupportedException("DataAccess.SaveIfDirty: its statement is not shipped");
        }

        /// <summary>Called from 014/TelvoLio/StateHold/StateWaiting.2.cs. What it reads or writes is not shipped and cannot be worked out from its name, callers or the schema.</summary>
        public bool StateCanceledTransOverride(int para_int_1)
        {
            throw new NotSupportedException("DataAccess.StateCanceledTransOverride: its statement is not shipped");
        }

        /// <summary>Called from 014/TelvoLio/StateHold/StateWaiting.2.cs. What it reads or writes is not shipped and cannot be worked out from its name, callers or the schema.</summary>
        public DataTable StateDuplicates(string para_string_1, int para_int_1, int para_int_2, string para_string_2, string para_string_3, string para_string_4, bool para_bool_1)
        {
            throw new NotSupportedException("DataAccess.StateDuplicates: its statement is not shipped");
        }

        /// <summary>Called from 014/TelvoLio/LEEP/NICSFormCO.cs. What it reads or writes is not shipped and cannot be worked out from its name, callers or the schema.</summary>
        public bool Submitf4473(F4473 para_f4473_1)
        {
            throw new NotSupportedException("DataAccess.Submitf4473: its statement is not shipped");
        }

        /// <summary>Called from 014/TelvoLio/LEEP/NICSForm.7.cs. What it reads or writes is not shipped and cannot be worked out from its name, callers or the schema.</summary>
        public bool TransactionLogAdd(int para_int_1, int para_int_2, string para_string_1, DateTime para_date_1)
        {
            throw new NotSupportedException("DataAccess.TransactionLogAdd: its statement is not shipped");
        }

        /// <summary>Called from 014/TelvoLio/LEEP/NICSFormVA.4.cs. What it reads or writes is not shipped and cannot be worked out from its name, callers or the schema.</summary>
        public bool UpdateInstantCheck1(int para_int_1)
        {
            throw new NotSupportedException("DataAccess.UpdateInstantCheck1: its statement is not shipped");
        }

        /// <summary>Called from 014/TelvoLio/LEEP/NICSFormUT.10.cs. What it reads or writes is not shipped and cannot be worked out from its name, callers or the schema.</summary>
        public void UpdateNextF4473Number(F4473 para_f4473_1)
        {
            throw new NotSupportedException("DataAccess.UpdateNextF4473Number: its statement is not shipped");
        }

        /// <summary>Called from 014/TelvoLio/LEEP/PistolFormWA.2.cs. What it reads or writes is not shipped and cannot be worked out from its name, callers or the schema.</summary>
        public bool db_PistollLetterValidate(int para_int_1)
        {
            throw new NotSupportedException("DataAccess.db_PistollLetterValidate: its statement is not shipped");
        }
    

        /// <summary>Called from 014/TelvoLio/StateHold/StateWaiting.dev.cs. What it reads or writes is not shipped and cannot be worked out from its name, callers or the schema.</summary>
        public DataTable GetAFPL_307StatusReport(string para_string_1, int para_int_1, object para_value_1, object para_value_2, object para_value_3, object para_value_4, bool para_bool_1)
        {
            throw new NotSupportedException("DataAccess.GetAFPL_307StatusReport: its statement is not shipped");
        }

        /// <summary>Called from 014/TelvoLio/LEEP/NICSFormUT.cs. What it reads or writes is not shipped and cannot be worked out from its name, callers or the schema.</summary>
        public string GetCurrentSetting(object para_value_1, string para_string_1)
        {
            throw new NotSupportedException("DataAccess.GetCurrentSetting: its statement is not shipped");
        }

        /// <summary>Called from 014/TelvoLio/LEEP/NICSFormPA.cs. What it reads or writes is not shipped and cannot be worked out from its name, callers or the schema.</summary>
        public string GetNICSFormStatus(object para_value_1, string para_string_1)
        {
            throw new NotSupportedException("DataAccess.GetNICSFormStatus: its statement is not shipped");
        }

        /// <summary>Called from 014/TelvoLio/LEEP/NICSFormIL.cs. What it reads or writes is not shipped and cannot be worked out from its name, callers or the schema.</summary>
        public string Set_Schedule_Info(object para_value_1, string para_string_1)
        {
            throw new NotSupportedException("DataAccess.Set_Schedule_Info: its statement is not shipped");
        }

        /// <summary>Called from 014/TelvoLio/StateHold/StateWaiting.4.cs. What it reads or writes is not shipped and cannot be worked out from its name, callers or the schema.</summary>
        public F4473 Read(object para_value_1)
        {
            throw new NotSupportedException("DataAccess.Read: its statement is not shipped");
        }

        /// <summary>Called from 014/TelvoLio/LEEP/NICSForm.20.cs. What it reads or writes is not shipped and cannot be worked out from its name, callers or the schema.</summary>
        public F4473 ReadBusinessLicense(object para_value_1)
        {
            throw new NotSupportedException("DataAccess.ReadBusinessLicense: its statement is not shipped");
        }

        /// <summary>Called from 014/TelvoLio/StateHold/StateWaiting.2.cs. What it reads or writes is not shipped and cannot be worked out from its name, callers or the schema.</summary>
        public bool StateHoldDelete(int para_int_1, int para_int_2, string para_string_1, object para_value_1)
        {
            throw new NotSupportedException("DataAccess.StateHoldDelete: its statement is not shipped");
        }

        /// <summary>Called from 014/TelvoLio/LEEP/PistolFormWA.2.cs. What it reads or writes is not shipped and cannot be worked out from its name, callers or the schema.</summary>
        public bool db_PistollLetterValidateAll(int para_int_1, int para_int_2, string para_string_1, object para_value_1)
        {
            throw new NotSupportedException("DataAccess.db_PistollLetterValidateAll: its statement is not shipped");
        }

        /// <summary>Called from 014/TelvoLio/LEEP/NICSFormVA.8.cs. What it reads or writes is not shipped and cannot be worked out from its name, callers or the schema.</summary>
        public static bool InitiateeSTATUSCheck(DataAccess para_dataaccess_1, F4473 para_f4473_1)
        {
            throw new NotSupportedException("DataAccess.InitiateeSTATUSCheck: its statement is not shipped");
        }

        /// <summary>Called from 014/TelvoLio/LEEP/NICSFormVA.8.cs. What it reads or writes is not shipped and cannot be worked out from its name, callers or the schema.</summary>
        public static void UpdateF4473UnlockSeller(F4473 para_f4473_1, bool para_bool_1)
        {
            throw new NotSupportedException("DataAccess.UpdateF4473UnlockSeller: its statement is not shipped");
        }

        /// <summary>Stores the NICS transaction number (column NTN) of the 4473 (NICSFormVA.8 calls it through the class).</summary>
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
