using System;
using System.Data;

namespace TelvoLio
{
    /// <summary>
    /// Calls of the 008 disposition windows whose statements are not shipped: each says so when called (written from its callers).
    /// </summary>
    public partial class DBConnect
    {
        /// <summary>Called from 008/Dispositions/PCDispose.3.cs. What it reads or writes is not shipped and cannot be worked out from its name, callers or the schema.</summary>
        public void AddBookingHistory(string para_string_1, bool para_bool_1, int para_int_1, int para_int_2, string para_string_2, string para_string_3, int para_int_3)
        {
            throw new NotSupportedException("DBConnect.AddBookingHistory: its statement is not shipped");
        }

        /// <summary>Called from 008/Dispositions/GSReturn.4.cs. What it reads or writes is not shipped and cannot be worked out from its name, callers or the schema.</summary>
        public void CreateQuery(string para_string_1, int para_int_1, int para_int_2, string para_string_2, string para_string_3, string para_string_4)
        {
            throw new NotSupportedException("DBConnect.CreateQuery: its statement is not shipped");
        }

        /// <summary>Called from 008/Dispositions/FFLDispose.15.cs. What it reads or writes is not shipped and cannot be worked out from its name, callers or the schema.</summary>
        public bool DEAQueueATFImport(DataRow para_row_1)
        {
            throw new NotSupportedException("DBConnect.DEAQueueATFImport: its statement is not shipped");
        }

        /// <summary>Called from 008/Dispositions/FFLDispose.11.cs. What it reads or writes is not shipped and cannot be worked out from its name, callers or the schema.</summary>
        public void DeleteDisposition(int para_int_1)
        {
            throw new NotSupportedException("DBConnect.DeleteDisposition: its statement is not shipped");
        }

        /// <summary>Called from 008/Dispositions/FFLDispose.10.cs. What it reads or writes is not shipped and cannot be worked out from its name, callers or the schema.</summary>
        public string DispStatusXref(int para_int_1, DateTime para_date_1)
        {
            throw new NotSupportedException("DBConnect.DispStatusXref: its statement is not shipped");
        }

        /// <summary>Called from 008/Dispositions/GunsmithReturn.4.cs. What it reads or writes is not shipped and cannot be worked out from its name, callers or the schema.</summary>
        public void DispositionTransaction(string para_string_1, string para_string_2, string para_string_3, string para_string_4, string para_string_5, string para_string_6, string para_string_7, int para_int_1, int para_int_2)
        {
            throw new NotSupportedException("DBConnect.DispositionTransaction: its statement is not shipped");
        }

        /// <summary>Called from 008/Dispositions/GunsmithReturn.cs. What it reads or writes is not shipped and cannot be worked out from its name, callers or the schema.</summary>
        public string GetOneSetting(string para_string_1, string para_string_2, bool para_bool_1)
        {
            throw new NotSupportedException("DBConnect.GetOneSetting: its statement is not shipped");
        }

        /// <summary>Called from 008/Dispositions/FFLDispose.2.cs. What it reads or writes is not shipped and cannot be worked out from its name, callers or the schema.</summary>
        public string GetSQLResults(int para_int_1, string para_string_1)
        {
            throw new NotSupportedException("DBConnect.GetSQLResults: its statement is not shipped");
        }

        /// <summary>Called from 008/Dispositions/FFLDispose.15.cs. What it reads or writes is not shipped and cannot be worked out from its name, callers or the schema.</summary>
        public bool IgnoredManufacturers(string para_string_1)
        {
            throw new NotSupportedException("DBConnect.IgnoredManufacturers: its statement is not shipped");
        }

        /// <summary>Called from 008/Dispositions/FFLDispose.6.cs. What it reads or writes is not shipped and cannot be worked out from its name, callers or the schema.</summary>
        public bool IsFFLExpired(int para_int_1, bool para_bool_1)
        {
            throw new NotSupportedException("DBConnect.IsFFLExpired: its statement is not shipped");
        }

        /// <summary>Called from 008/Dispositions/PCDispose.3.cs. What it reads or writes is not shipped and cannot be worked out from its name, callers or the schema.</summary>
        public void RecordDispositionCode(string para_string_1, int para_int_1, string para_string_2, bool para_bool_1)
        {
            throw new NotSupportedException("DBConnect.RecordDispositionCode: its statement is not shipped");
        }

        /// <summary>Called from 008/Dispositions/PCDispose.3.cs. What it reads or writes is not shipped and cannot be worked out from its name, callers or the schema.</summary>
        public bool RemoveBooking(int para_int_1)
        {
            throw new NotSupportedException("DBConnect.RemoveBooking: its statement is not shipped");
        }

        /// <summary>Called from 008/Dispositions/FFLDispose.11.cs. What it reads or writes is not shipped and cannot be worked out from its name, callers or the schema.</summary>
        public bool RemoveDisposition(int para_int_1)
        {
            throw new NotSupportedException("DBConnect.RemoveDisposition: its statement is not shipped");
        }

        /// <summary>Called from 008/Dispositions/FFLDispose.9.cs. What it reads or writes is not shipped and cannot be worked out from its name, callers or the schema.</summary>
        public void SaveDispositionItem(int para_int_1, int para_int_2, int para_int_3)
        {
            throw new NotSupportedException("DBConnect.SaveDispositionItem: its statement is not shipped");
        }

        /// <summary>Called from 008/Dispositions/FFLDispose.10.cs. What it reads or writes is not shipped and cannot be worked out from its name, callers or the schema.</summary>
        public void SpDispositionClose(int para_int_1)
        {
            throw new NotSupportedException("DBConnect.SpDispositionClose: its statement is not shipped");
        }

        /// <summary>Called from 008/Dispositions/FFLDispose.10.cs. What it reads or writes is not shipped and cannot be worked out from its name, callers or the schema.</summary>
        public void SpDispositionComplete(int para_int_1)
        {
            throw new NotSupportedException("DBConnect.SpDispositionComplete: its statement is not shipped");
        }

        /// <summary>Called from 008/Dispositions/FFLDispose.10.cs. What it reads or writes is not shipped and cannot be worked out from its name, callers or the schema.</summary>
        public void SpGunShowAppendNotes(string para_string_1, int para_int_1, string para_string_2, bool para_bool_1)
        {
            throw new NotSupportedException("DBConnect.SpGunShowAppendNotes: its statement is not shipped");
        }

        /// <summary>Called from 008/Dispositions/FFLDispose.10.cs. What it reads or writes is not shipped and cannot be worked out from its name, callers or the schema.</summary>
        public void SpHistoryAdd(string para_string_1, int para_int_1, int para_int_2, string para_string_2, string para_string_3, string para_string_4, string para_string_5)
        {
            throw new NotSupportedException("DBConnect.SpHistoryAdd: its statement is not shipped");
        }

        /// <summary>Called from 008/Dispositions/FFLDispose.10.cs. What it reads or writes is not shipped and cannot be worked out from its name, callers or the schema.</summary>
        public void SpNfaDispositionCreate(int para_int_1)
        {
            throw new NotSupportedException("DBConnect.SpNfaDispositionCreate: its statement is not shipped");
        }

        /// <summary>Called from 008/Dispositions/FFLDispose.10.cs. What it reads or writes is not shipped and cannot be worked out from its name, callers or the schema.</summary>
        public bool SpTransferInCreate(DateTime para_date_1, string para_string_1, string para_string_2, int para_int_1, string para_string_3, string para_string_4, string para_string_5, string para_string_6, string para_string_7, int para_int_2)
        {
            throw new NotSupportedException("DBConnect.SpTransferInCreate: its statement is not shipped");
        }

        /// <summary>Called from 008/Dispositions/FFLDispose.10.cs. What it reads or writes is not shipped and cannot be worked out from its name, callers or the schema.</summary>
        public void SpWmsItemAdd(string para_string_1, bool para_bool_1, int para_int_1, int para_int_2, string para_string_2, string para_string_3, int para_int_3)
        {
            throw new NotSupportedException("DBConnect.SpWmsItemAdd: its statement is not shipped");
        }

        /// <summary>Called from 008/Dispositions/FFLDispose.6.cs. What it reads or writes is not shipped and cannot be worked out from its name, callers or the schema.</summary>
        public void UpdateStoreFFLNumber(int para_int_1, string para_string_1)
        {
            throw new NotSupportedException("DBConnect.UpdateStoreFFLNumber: its statement is not shipped");
        }

        /// <summary>Called from 008/Dispositions/GSReturn.4.cs. What it reads or writes is not shipped and cannot be worked out from its name, callers or the schema.</summary>
        public void dSetMovement(string para_string_1, string para_string_2, string para_string_3, string para_string_4, string para_string_5, string para_string_6, string para_string_7, int para_int_1, int para_int_2)
        {
            throw new NotSupportedException("DBConnect.dSetMovement: its statement is not shipped");
        }
    

        /// <summary>Called from 008/Dispositions/PCDispose.3.cs. What it reads or writes is not shipped and cannot be worked out from its name, callers or the schema.</summary>
        public string UpdateBookingStatusIfOlderThanToday(int para_int_1, DateTime para_date_1)
        {
            throw new NotSupportedException("DBConnect.UpdateBookingStatusIfOlderThanToday: its statement is not shipped");
        }

        /// <summary>Called from 008/Dispositions/PCDispose.3.cs. What it reads or writes is not shipped and cannot be worked out from its name, callers or the schema.</summary>
        public bool UpdateBookingStatusIfOlderThanToday(DateTime para_date_1, string para_string_1, int para_int_1, string para_string_2, string para_string_3, string para_string_4, string para_string_5, string para_string_6, int para_int_2)
        {
            throw new NotSupportedException("DBConnect.UpdateBookingStatusIfOlderThanToday: its statement is not shipped");
        }
    

        /// <summary>Called from 008/Dispositions/Manual4473.5.cs. What it reads or writes is not shipped and cannot be worked out from its name, callers or the schema.</summary>
        public bool SaveManualDisposition(string para_string_1, string para_string_2, object para_value_1, object para_value_2, object para_value_3, object para_value_4, object para_value_5, object para_value_6, object para_value_7, object para_value_8)
        {
            throw new NotSupportedException("DBConnect.SaveManualDisposition: its statement is not shipped");
        }
    }
}
