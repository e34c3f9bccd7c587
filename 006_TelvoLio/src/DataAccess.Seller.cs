using System;
using System.Data;
using System.Collections.Generic;
using TelvoLio.Models;

namespace TelvoLio
{
    /// <summary>
    /// Calls of the 015 4473 seller window whose statements are not shipped: each says so when called (written from its callers).
    /// </summary>
    public partial class DataAccess
    {
        /// <summary>Called from 015/TelvoLio/Seller/F4473Seller.20.cs. What it reads or writes is not shipped and cannot be worked out from its name, callers or the schema.</summary>
        public NFA_Forms_Model GetNFAFormsModel(int para_int_1, int para_int_2)
        {
            throw new NotSupportedException("DataAccess.GetNFAFormsModel: its statement is not shipped");
        }

        /// <summary>Called from 015/TelvoLio/Seller/f4473seller.19.cs. What it reads or writes is not shipped and cannot be worked out from its name, callers or the schema.</summary>
        public int GetNextFirearmNumber(F4473 para_f4473_1)
        {
            throw new NotSupportedException("DataAccess.GetNextFirearmNumber: its statement is not shipped");
        }

        /// <summary>Called from 015/TelvoLio/Seller/f4473seller.19.cs. What it reads or writes is not shipped and cannot be worked out from its name, callers or the schema.</summary>
        public void InsertAvailableSN(AvailableSN_Model para_availablesn_1)
        {
            throw new NotSupportedException("DataAccess.InsertAvailableSN: its statement is not shipped");
        }

        /// <summary>Called from 015/TelvoLio/Seller/f4473seller.19.cs. What it reads or writes is not shipped and cannot be worked out from its name, callers or the schema.</summary>
        public string LookupValue(string para_string_1, int para_int_1, int para_int_2, string para_string_2, string para_string_3, string para_string_4)
        {
            throw new NotSupportedException("DataAccess.LookupValue: its statement is not shipped");
        }

        /// <summary>Called from 015/TelvoLio/Seller/F4473Seller.13.cs. What it reads or writes is not shipped and cannot be worked out from its name, callers or the schema.</summary>
        public bool RemoveDispositionStatus(int para_int_1)
        {
            throw new NotSupportedException("DataAccess.RemoveDispositionStatus: its statement is not shipped");
        }

        /// <summary>Called from 015/TelvoLio/Seller/F4473Seller.3.cs. What it reads or writes is not shipped and cannot be worked out from its name, callers or the schema.</summary>
        public void Update(AvailableSN_Model para_availablesn_1)
        {
            throw new NotSupportedException("DataAccess.Update: its statement is not shipped");
        }
    }
}
