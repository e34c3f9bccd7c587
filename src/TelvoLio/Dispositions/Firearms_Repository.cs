using System;
using System.Collections.Generic;
using TelvoLio.Models;

namespace TelvoLio.Dispositions
{
    /// <summary>
    /// The firearm records of an electronic 4473 disposition, over the program's data access
    /// (TelvoLio.DataAccess): the firearms of a form, whether one is disposed of already, and the
    /// disposal itself, which runs in the transaction the caller started on the same DataAccess.
    /// (Written from its callers in Electronic4473.)
    /// </summary>
    public static class Firearms_Repository
    {
        /// <summary>The firearms entered on the 4473 (its TempFirearm rows).</summary>
        public static List<TempFirearm_Model> GetFirearmsByFormID(DataAccess db, int formId)
        {
            return db.GetTempFirearmsByID(formId);
        }

        /// <summary>True when the firearm's disposition is recorded on or before the date.</summary>
        public static bool IsAlreadyDisposed(DataAccess db, int firearmId, DateTime dispositionDate)
        {
            return db.GetFieldValue<int>("SELECT COUNT(*) FROM dbo.[firearms] WHERE [id] = @id AND [dispositiondate] IS NOT NULL AND [dispositiondate] <= @date",
                new { id = firearmId, date = dispositionDate }) > 0;
        }

        /// <summary>
        /// Records the disposition of one firearm of the 4473 to its buyer, in the caller's
        /// transaction (DataAccess.StartTransaction ... CommitTransaction).
        /// </summary>
        public static void DisposeFirearm(DataAccess db, DateTime dispositionDate, TempFirearm_Model firearm, F4473 form)
        {
            db.DisposeFirearmFrom4473InTransaction(dispositionDate, firearm, form);
        }
    }
}
