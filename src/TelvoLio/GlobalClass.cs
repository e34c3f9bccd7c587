using System;
using System.Data;

namespace TelvoLio
{
    /// <summary>Store and 4473 reads of the transfer report (written from CTFirearm, its caller).</summary>
    public static class GlobalClass
    {
        /// <summary>
        /// The store's licence row: its name, address and permit under the names the transfer report reads
        /// (businessname, address_one, address_two, city, state, zip, permitnumber), from the Store table as
        /// Store_Model maps it.
        /// </summary>
        public static DataTable GetFirearmsTable()
        {
            using (var db = new DBConnect())
            {
                return db.Select("SELECT TOP(1) Store_Trade_Name AS businessname, Store_Address AS address_one, Address2 AS address_two, Store_Address_City AS city, Store_Address_State AS state, Store_Address_Zip AS zip, permitnumber FROM Store", 0, 0, "", "", "", false);
            }
        }

        /// <summary>The 4473 that the firearm was last listed on (TempFirearm's current4473id); 0 when none.</summary>
        public static int Get4473Id(DBConnect db, int firearmId)
        {
            DataTable dt = db.Select("SELECT TOP(1) current4473id FROM TempFirearm WHERE Firearm_ID = @para_int_1 AND current4473id IS NOT NULL ORDER BY current4473id DESC", firearmId, 0, "", "", "", false);
            return dt.Rows.Count > 0 ? Convert.ToInt32(dt.Rows[0][0]) : 0;
        }
    }
}
