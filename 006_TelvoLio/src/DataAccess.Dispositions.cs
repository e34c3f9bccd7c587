using System;
using System.Data;
using System.Collections.Generic;
using TelvoLio.Models;

namespace TelvoLio
{
    /// <summary>
    /// Calls of the 008 disposition windows whose statements are not shipped: each says so when called (written from its callers).
    /// </summary>
    public partial class DataAccess
    {
        /// <summary>Called from 008/Dispositions/Electronic4473.6.cs. What it reads or writes is not shipped and cannot be worked out from its name, callers or the schema.</summary>
        public void Execute(string para_string_1, string para_string_2)
        {
            throw new NotSupportedException("DataAccess.Execute: its statement is not shipped");
        }

        /// <summary>Called from 008/Dispositions/Electronic4473.9.cs. What it reads or writes is not shipped and cannot be worked out from its name, callers or the schema.</summary>
        public List<Firearm_Model> GetHandgunSales(string para_string_1, DateTime para_date_1, DateTime para_date_2, bool para_bool_1)
        {
            throw new NotSupportedException("DataAccess.GetHandgunSales: its statement is not shipped");
        }

        /// <summary>Called from 008/Dispositions/Electronic4473.9.cs. What it reads or writes is not shipped and cannot be worked out from its name, callers or the schema.</summary>
        public void InsertDocument(Firearm_Model para_firearm_1)
        {
            throw new NotSupportedException("DataAccess.InsertDocument: its statement is not shipped");
        }
    

        /// <summary>Called from 008/Dispositions/Electronic4473.6.cs. What it reads or writes is not shipped and cannot be worked out from its name, callers or the schema.</summary>
        public T Get<T>(string query, object para_value_1)
        {
            throw new NotSupportedException("DataAccess.Get: its statement is not shipped");
        }

        /// <summary>Called from 008/Dispositions/Electronic4473.10.cs. What it reads or writes is not shipped and cannot be worked out from its name, callers or the schema.</summary>
        public void UpdateRecord(string para_string_1, bool para_bool_1, int para_int_1, int para_int_2, string para_string_2, string para_string_3)
        {
            throw new NotSupportedException("DataAccess.UpdateRecord: its statement is not shipped");
        }
    

        /// <summary>Called from 008/CreatePDF.cs. What it reads or writes is not shipped and cannot be worked out from its name, callers or the schema.</summary>
        public string ReturnSingleString(object para_value_1, string para_string_1)
        {
            throw new NotSupportedException("DataAccess.ReturnSingleString: its statement is not shipped");
        }
    }
}
