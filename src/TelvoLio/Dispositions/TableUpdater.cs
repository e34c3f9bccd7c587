using System;
using System.Data;

namespace TelvoLio.Dispositions
{
    /// <summary>
    /// Writes a batch of the FFL disposition window's NFA transfers to its disposition record: each firearm's queue
    /// entry (DLSNumber) with its quantity, through the statement the window saves its other items with
    /// (DBConnect.SaveDispositionItem).
    /// </summary>
    internal static class TableUpdater
    {
        public static void Update(DBConnect db, DataTable batch, int recordId)
        {
            foreach (DataRow row in batch.Rows)
            {
                db.SaveDispositionItem(recordId, Convert.ToInt32(row["DLSNumber"]), Convert.ToInt32(row["Quantity"]));
            }
        }
    }
}
