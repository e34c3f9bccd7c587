using System;
using System.Data;
using System.Data.SqlClient;

namespace TelvoLio
{
    // Members the manual 4473 window (TelvoLio.Form4473.Manual4473) calls on DBConnect.
    public partial class DBConnect
    {
        /// <summary>The ATF firearm type of a firearm code (the same lookup as DataAccess.GetATFFirearmType).</summary>
        public string getFirearmType(string firearmCode)
        {
            using (DataAccess dataAccess = new DataAccess())
            {
                return dataAccess.GetATFFirearmType(firearmCode);
            }
        }

        /// <summary>Rows of a query with the same five values as Select (the manual 4473 grid's list).</summary>
        public DataTable FillData(string query, int para_int_1, int para_int_2, string para_string_1, string para_string_2,
            string para_string_3, bool purgeEmpty)
        {
            return Select(query, para_int_1, para_int_2, para_string_1 ?? "", para_string_2 ?? "", para_string_3 ?? "", purgeEmpty);
        }

        /// <summary>
        /// The ATF firearm type (ATFFirearmType, as getFirearmType gives it for a code) of the book's latest firearm with
        /// that serial number; empty when there is none. The age check compares it with the three types.
        /// </summary>
        public string getForm4473String(string serialNumber)
        {
            return Convert.ToString(ScalarWith("SELECT TOP 1 a.FirearmType FROM firearms f INNER JOIN ATFFirearmType a ON a.FirearmCode = f.firearmtype " +
                "WHERE f.serialnumber = @serial ORDER BY f.id DESC", "@serial", serialNumber));
        }

        /// <summary>
        /// Takes the firearm off the 4473 list it was last put on (its latest TempFirearm row, as the add dialog writes
        /// it), so its serial number stands on no list twice; true when a row was removed.
        /// </summary>
        public bool EnforceUniqueFirearmSerialNumbers(int firearmId)
        {
            return NonQueryWith("DELETE FROM TempFirearm WHERE ID = (SELECT MAX(ID) FROM TempFirearm WHERE Firearm_ID = @id)", "@id", firearmId) > 0;
        }

        /// <summary>
        /// Stores a manual (paper) 4473 and returns its id, -1 when it was not stored. The values stand in the order of the
        /// paper 4473's (DBConnect.Paper4473Create Paper4473Create, another version's copy that stays out of the build): name, address,
        /// birth place, height, weight and sex, birth date, SSN, UPIN, ethnicity and race, residence and citizenship, the
        /// event (here the dealer: FFL number, name and id), identification and its expiry, notes and pawn. They go to the
        /// same procedure, NewPaper4473Create, under its names, for the signed-in user, dated at the save.
        /// </summary>
        public int SaveManual4473(string v1, string v2, string v3, string v4, string v5, string v6, string v7, string v8,
            string v9, string v10, string v11, string v12, string v13, string v14, string v15, string v16, string v17,
            string v18, string v19, string v20, string v21, string v22, string v23, string v24, string v25, string v26,
            string v27, string v28, string v29, string v30, string v31, string v32, string v33, string v34, string fflNumber,
            string dealerName, int dealerId, string v38, string v39, string v40, string v41, string v42, string v43,
            string v44, string v45, string v46, DateTime saved)
        {
            string[] names = { "@last", "@first", "@middle", "@cadence", "@street1", "@street2", "@city", "@county", "@state", "@zip",
                "@birthCityState", "@birthCountry", "@birthMonth", "@birthDay", "@birthYear", "@male", "@female", "@feet", "@inches",
                "@weight", "@social", "@upin", "@hispanic", "@nonhispanic", "@alaskan", "@african", "@asian", "@hawaiian", "@white",
                "@stateResidence", "@usa", "@nonusa", "@country", "@alianNumber", "@eventName", "@eventCity", "@eventID",
                "@issueAuthority", "@idtype", "@idNumber", "@expMonth", "@expDay", "@expYear", "@fflNotes", "@pawnYes", "@pawnNo",
                "@userID", "@date" };
            object[] values = { v1, v2, v3, v4, v5, v6, v7, v8, v9, v10, v11, v12, v13, v14, v15, v16, v17, v18, v19, v20, v21, v22,
                v23, v24, v25, v26, v27, v28, v29, v30, v31, v32, v33, v34, fflNumber, dealerName, dealerId, v38, v39, v40, v41, v42,
                v43, v44, v45, v46, Global._user_id, saved };
            return OnConnection(-1, () =>
            {
                SqlCommand command = new SqlCommand("NewPaper4473Create", connection);
                command.CommandType = CommandType.StoredProcedure;
                for (int i = 0; i < names.Length; i++)
                {
                    command.Parameters.AddWithValue(names[i], values[i] ?? DBNull.Value);
                }
                return Convert.ToInt32(command.ExecuteScalar());
            });
        }

        /// <summary>
        /// Stores the disposition of a manual 4473 or sequence entry (Manual4473: the day, the report description, the
        /// run sequence, street, second street line, city, state, zip, the acquisition record and the transaction number)
        /// on the book's firearm of that acquisition record: the run sequence is its disposition number and "4473" its type.
        /// The transaction number is the one the window completes afterwards; it is not stored here. True when stored.
        /// </summary>
        public bool SaveManual4473(string lastAcquisitionDate, string reportDescription, object runSequence, object street,
            object street2, object city, object state, object zip, object acquisitionRecordId, object transactionNumber)
        {
            return DisposeFromManualEntry(lastAcquisitionDate, reportDescription, street, street2, city, state, zip, acquisitionRecordId, runSequence, "4473");
        }
    }
}
