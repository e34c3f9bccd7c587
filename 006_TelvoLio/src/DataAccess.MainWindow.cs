using System;
using System.Data;
using System.Collections.Generic;
using TelvoLio.Models;

namespace TelvoLio
{
    /// <summary>
    /// Calls of the 005 main window and 012 signing whose statements are not shipped: each says so when called (written from its callers).
    /// </summary>
    public partial class DataAccess
    {
        /// <summary>Called from 005/Core/UI/RibbonFormMain.28.cs. What it reads or writes is not shipped and cannot be worked out from its name, callers or the schema.</summary>
        public void BulkUploadImport(string para_string_1)
        {
            throw new NotSupportedException("DataAccess.BulkUploadImport: its statement is not shipped");
        }

        /// <summary>Called from 005/Core/UI/RibbonFormMain.2.cs. What it reads or writes is not shipped and cannot be worked out from its name, callers or the schema.</summary>
        public bool CheckSetting(string para_string_1, string para_string_2)
        {
            throw new NotSupportedException("DataAccess.CheckSetting: its statement is not shipped");
        }

        /// <summary>Called from 005/Core/UI/RibbonFormMain.29.cs. What it reads or writes is not shipped and cannot be worked out from its name, callers or the schema.</summary>
        public bool GetAppParameter(string para_string_1, bool para_bool_1)
        {
            throw new NotSupportedException("DataAccess.GetAppParameter: its statement is not shipped");
        }

        /// <summary>Called from 005/Core/UI/RibbonFormMain.26.cs. What it reads or writes is not shipped and cannot be worked out from its name, callers or the schema.</summary>
        public DataTable GetBranding()
        {
            throw new NotSupportedException("DataAccess.GetBranding: its statement is not shipped");
        }

        /// <summary>Called from 005/Core/UI/RibbonFormMain.20.cs. What it reads or writes is not shipped and cannot be worked out from its name, callers or the schema.</summary>
        public int GetConfigValue(string para_string_1)
        {
            throw new NotSupportedException("DataAccess.GetConfigValue: its statement is not shipped");
        }

        /// <summary>Called from 005/Core/UI/RibbonFormsMain.partial.cs. What it reads or writes is not shipped and cannot be worked out from its name, callers or the schema.</summary>
        public string GetGlobalProperty(string para_string_1, string para_string_2, bool convert)
        {
            throw new NotSupportedException("DataAccess.GetGlobalProperty: its statement is not shipped");
        }

        /// <summary>Called from 005/Core/UI/RibbonFormMain.26.cs. What it reads or writes is not shipped and cannot be worked out from its name, callers or the schema.</summary>
        public void ImportRow(DataRow para_row_1)
        {
            throw new NotSupportedException("DataAccess.ImportRow: its statement is not shipped");
        }

        /// <summary>Called from 005/Core/UI/RibbonFormMain.8.cs. What it reads or writes is not shipped and cannot be worked out from its name, callers or the schema.</summary>
        public DataTable Privilege(int para_int_1, string para_string_1)
        {
            throw new NotSupportedException("DataAccess.Privilege: its statement is not shipped");
        }

        /// <summary>Called from 005/Core/UI/RibbonFormMain.35.cs. What it reads or writes is not shipped and cannot be worked out from its name, callers or the schema.</summary>
        public void SaveData(DataRow para_row_1, string para_string_1)
        {
            throw new NotSupportedException("DataAccess.SaveData: its statement is not shipped");
        }

        /// <summary>Called from 005/Core/UI/RibbonFormMain.28.cs. What it reads or writes is not shipped and cannot be worked out from its name, callers or the schema.</summary>
        public void UpdateFtpStatus(string para_string_1, bool para_bool_1, int para_int_1, int para_int_2, string para_string_2, string para_string_3)
        {
            throw new NotSupportedException("DataAccess.UpdateFtpStatus: its statement is not shipped");
        }
    

        /// <summary>Called from 005/Core/UI/RibbonFormMain.2.cs. What it reads or writes is not shipped and cannot be worked out from its name, callers or the schema.</summary>
        public void SaveRow(DataRow para_row_1)
        {
            throw new NotSupportedException("DataAccess.SaveRow: its statement is not shipped");
        }
    

        /// <summary>Called from 011/QBOptions/QBOptionsUC.4.cs. What it reads or writes is not shipped and cannot be worked out from its name, callers or the schema.</summary>
        public static void SaveRow(DBConnect para_dbconnect_1, DataRow para_row_1, string para_string_1)
        {
            throw new NotSupportedException("DataAccess.SaveRow: its statement is not shipped");
        }
    }
}
