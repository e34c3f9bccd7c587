using System;
using System.Data;

namespace TelvoLio
{
    // Members the manual 4473 window (015 TelvoLio.Form4473.Manual4473) calls on DBConnect.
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

        // The queries of the members below are not in the shipped files, and their callers do not show
        // which tables they read or write.

        public string getForm4473String(string serialNumber)
        {
            throw new NotSupportedException("DBConnect.getForm4473String: its query is not shipped");
        }

        public bool EnforceUniqueFirearmSerialNumbers(int firearmId)
        {
            throw new NotSupportedException("DBConnect.EnforceUniqueFirearmSerialNumbers: its query is not shipped");
        }

        /// <summary>Stores a manual 4473 (47 values in the order Manual4473.8 passes them) and returns its id: the query is not shipped.</summary>
        public int SaveManual4473(string v1, string v2, string v3, string v4, string v5, string v6, string v7, string v8,
            string v9, string v10, string v11, string v12, string v13, string v14, string v15, string v16, string v17,
            string v18, string v19, string v20, string v21, string v22, string v23, string v24, string v25, string v26,
            string v27, string v28, string v29, string v30, string v31, string v32, string v33, string v34, string fflNumber,
            string dealerName, int dealerId, string v38, string v39, string v40, string v41, string v42, string v43,
            string v44, string v45, string v46, DateTime saved)
        {
            throw new NotSupportedException("DBConnect.SaveManual4473: its query is not shipped");
        }

        /// <summary>
        /// Stores the disposition of a manual 4473 entry (008 Manual4473: last acquisition date, report description, run
        /// sequence, street, street 2, city, state, zip, acquisition record, transaction number); false when not stored.
        /// The query is not shipped and the 008 callers do not show the table it writes.
        /// </summary>
        public bool SaveManual4473(string lastAcquisitionDate, string reportDescription, object runSequence, object street,
            object street2, object city, object state, object zip, object acquisitionRecordId, object transactionNumber)
        {
            throw new NotSupportedException("DBConnect.SaveManual4473 (10 values): its query is not shipped");
        }
    }
}
