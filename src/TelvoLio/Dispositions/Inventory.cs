using System;

namespace TelvoLio.Dispositions
{
    /// <summary>
    /// The firearm records the Form 3 disposition window writes (written from Form3Dispose's save against the
    /// firearms table of the schema).
    /// </summary>
    public static class Inventory
    {
        /// <summary>
        /// Marks the firearm disposed of on the date; "Duplicate", with nothing written, when its disposition is
        /// recorded already.
        /// </summary>
        public static string InsertNewDisposition(DBConnect db, int firearmId, string date)
        {
            if (db.QueryValue<int>("SELECT COUNT(*) FROM dbo.[firearms] WHERE [id] = @id AND [dispositiondate] IS NOT NULL", new { id = firearmId }) > 0)
            {
                return "Duplicate";
            }
            db.ExecuteWithValues("UPDATE dbo.[firearms] SET [dispositiondate] = @date WHERE [id] = @id", new { id = firearmId, date = Convert.ToDateTime(date) });
            return "Inserted";
        }

        /// <summary>The yes/no setting of that name (DBConnect.GetSettingsBool), as the other disposition windows read it.</summary>
        public static bool CoresUsersExist(DBConnect db, string setting)
        {
            return db.GetSettingsBool(setting);
        }

        /// <summary>
        /// Adds the disposition's history entry: its kind, the record, the user, the reference, the firearms' ids,
        /// the date and the notes, as the FFL disposition window adds its own (DBConnect.SpHistoryAdd).
        /// </summary>
        public static void UpdateInventoryFlowItemNo(DBConnect db, string historyType, int recordId, int userId, string reference, string firearmIds, string date, string notes)
        {
            db.SpHistoryAdd(historyType, recordId, userId, reference, firearmIds, date, notes);
        }
    }
}
