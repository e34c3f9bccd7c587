using System;
using System.Data;
using TelvoLio.Models;

namespace TelvoLio
{
    /// <summary>
    /// Calls of the 003 acquisition windows (written from their callers).
    /// </summary>
    public partial class DataAccess
    {
        /// <summary>
        /// Clears the acquisition's pending documents before a new dealer transaction (called with the details text, a
        /// flag, the acquisition id, 0 and two empty texts). Which rows it clears is not known from its callers: the
        /// DOCUMENTS table holds no acquisition key.
        /// </summary>
        public void ClearDocumentList(string details, bool flag, int acquireId, int para_int_2, string para_string_1, string para_string_2)
        {
            throw new NotSupportedException("DataAccess.ClearDocumentList: the statement clearing the documents of acquisition " + acquireId + " is not shipped");
        }
    

        /// <summary>Called from 003/TelvoLio/Acquire/AcquireUC.14.cs. What it reads or writes is not shipped and cannot be worked out from its name, callers or the schema.</summary>
        public void AddAcquisitionItem(DataRow para_row_1)
        {
            throw new NotSupportedException("DataAccess.AddAcquisitionItem: its statement is not shipped");
        }

        /// <summary>Called from 003/TelvoLio/Acquire/AcquireUC.15.cs. What it reads or writes is not shipped and cannot be worked out from its name, callers or the schema.</summary>
        public void DeleteAcquireDetail(int para_int_1)
        {
            throw new NotSupportedException("DataAccess.DeleteAcquireDetail: its statement is not shipped");
        }

        /// <summary>Called from 003/TelvoLio/Acquire/AcquireManUC.19.cs. What it reads or writes is not shipped and cannot be worked out from its name, callers or the schema.</summary>
        public void DeleteAcquisition(int para_int_1)
        {
            throw new NotSupportedException("DataAccess.DeleteAcquisition: its statement is not shipped");
        }

        /// <summary>Called from 003/TelvoLio/Acquire/AcquireUC.14.cs. What it reads or writes is not shipped and cannot be worked out from its name, callers or the schema.</summary>
        public string GetFirearmTypeCode(string para_string_1)
        {
            throw new NotSupportedException("DataAccess.GetFirearmTypeCode: its statement is not shipped");
        }

        /// <summary>Called from 003/TelvoLio/Acquire/AcquireUC.13.cs. What it reads or writes is not shipped and cannot be worked out from its name, callers or the schema.</summary>
        public void GetValue(string para_string_1, int para_int_1)
        {
            throw new NotSupportedException("DataAccess.GetValue: its statement is not shipped");
        }

        /// <summary>Called from 003/TelvoLio/Acquire/AcquireUC.14.cs. What it reads or writes is not shipped and cannot be worked out from its name, callers or the schema.</summary>
        public bool IsListedFirearmTypeDescription(string para_string_1)
        {
            throw new NotSupportedException("DataAccess.IsListedFirearmTypeDescription: its statement is not shipped");
        }

        /// <summary>Called from 003/TelvoLio/Acquire/AcquireUC.14.cs. What it reads or writes is not shipped and cannot be worked out from its name, callers or the schema.</summary>
        public void LinkItemToAcquisition(string para_string_1, int para_int_1)
        {
            throw new NotSupportedException("DataAccess.LinkItemToAcquisition: its statement is not shipped");
        }

        /// <summary>Called from 003/TelvoLio/Acquire/AcquireUC.14.cs. What it reads or writes is not shipped and cannot be worked out from its name, callers or the schema.</summary>
        public void RemoveFromAcquisition(int para_int_1, int para_int_2)
        {
            throw new NotSupportedException("DataAccess.RemoveFromAcquisition: its statement is not shipped");
        }

        /// <summary>Called from 003/TelvoLio/Acquire/AcquireManUC.19.cs. What it reads or writes is not shipped and cannot be worked out from its name, callers or the schema.</summary>
        public void Save(NFA_Forms_Model para_nfa_forms_1)
        {
            throw new NotSupportedException("DataAccess.Save: its statement is not shipped");
        }

        /// <summary>Called from 003/TelvoLio/Acquire/AcquireUC.15.cs. What it reads or writes is not shipped and cannot be worked out from its name, callers or the schema.</summary>
        public void SaveNFA_FormToXml(NFA_Forms_Model para_nfa_forms_1)
        {
            throw new NotSupportedException("DataAccess.SaveNFA_FormToXml: its statement is not shipped");
        }

        /// <summary>Called from 003/TelvoLio/Acquire/AcquireUC.8.cs. What it reads or writes is not shipped and cannot be worked out from its name, callers or the schema.</summary>
        public string SetVendorTranID(string para_string_1)
        {
            throw new NotSupportedException("DataAccess.SetVendorTranID: its statement is not shipped");
        }

        /// <summary>Called from 003/TelvoLio/Acquire/AcquireManUC.19.cs. What it reads or writes is not shipped and cannot be worked out from its name, callers or the schema.</summary>
        public void UpdateAcquireDate(int para_int_1, DateTime para_date_1, string para_string_1)
        {
            throw new NotSupportedException("DataAccess.UpdateAcquireDate: its statement is not shipped");
        }

        /// <summary>Called from 003/TelvoLio/Acquire/AcquireUC.15.cs. What it reads or writes is not shipped and cannot be worked out from its name, callers or the schema.</summary>
        public void UpdateGunStatus(int para_int_1, DateTime para_date_1, string para_string_1)
        {
            throw new NotSupportedException("DataAccess.UpdateGunStatus: its statement is not shipped");
        }

        /// <summary>Called from 003/TelvoLio/Acquire/AcquireManUC.17.cs. What it reads or writes is not shipped and cannot be worked out from its name, callers or the schema.</summary>
        public void UpdateRecordSerial(string para_string_1, int para_int_1)
        {
            throw new NotSupportedException("DataAccess.UpdateRecordSerial: its statement is not shipped");
        }

        /// <summary>True when a connection to the database opens (FFLSearch checks this before reading). The flag the caller
        /// passes is not known from it and is not used.</summary>
        public bool connectionState(bool para_bool_1)
        {
            try
            {
                using (IDbConnection cnn = OpenConnection())
                {
                    return cnn.State == ConnectionState.Open;
                }
            }
            catch (Exception ex)
            {
                WriteEventLogEntry(ex.ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, 1);
                return false;
            }
        }
    

        /// <summary>Called from 003/TelvoLio/Acquire/AcquireManUC.3.cs. What it reads or writes is not shipped and cannot be worked out from its name, callers or the schema.</summary>
        public DataTable GetJobsInStages(object para_value_1, object para_value_2, object para_value_3, object para_value_4, object para_value_5)
        {
            throw new NotSupportedException("DataAccess.GetJobsInStages: its statement is not shipped");
        }
    }
}
