using System;
using System.Data;
using App.Payments.Receipts;

namespace TelvoLio.Dispositions
{
    /// <summary>
    /// The disposition records of the Form 3 disposition window (written from Form3Dispose's save against the
    /// firearms and DisposalLog tables of the schema).
    /// </summary>
    public static class FFLDataHandler
    {
        /// <summary>
        /// The name of the setting that keeps the chosen disposition date for the next entry, the one the other
        /// disposition windows read before they reset their date (its name is in the hidden table).
        /// </summary>
        public static string AmmunitionInDisposition()
        {
            return DefaultValues.GetString(52232);
        }

        /// <summary>
        /// Records the disposition of the page's firearms (items: InventoryKeyID) on the date to the party the page
        /// names (its first row's Manufacturer, which the save's message shows), with a disposal log entry for each
        /// that names the user; true when every firearm was written.
        /// </summary>
        public static bool InsertCoresUsers(DBConnect db, string date, DataTable page, DataTable items, string userName)
        {
            DateTime when = Convert.ToDateTime(date);
            string party = Convert.ToString(page.Rows[0]["Manufacturer"]);
            bool written = true;
            foreach (DataRow item in items.Rows)
            {
                var values = new { id = Convert.ToInt32(item["InventoryKeyID"]), date = when, party, user = userName };
                written &= db.ExecuteWithValues("UPDATE dbo.[firearms] SET [dispositiondate] = @date, [dispositionname] = @party WHERE [id] = @id", values) > 0;
                written &= db.ExecuteWithValues("INSERT INTO dbo.[DisposalLog] ([FirearmID], [DT], [DestinationName], [UserID]) VALUES (@id, @date, @party, (SELECT MIN([id]) FROM dbo.[users] WHERE [user_name] = @user))", values) > 0;
            }
            return written;
        }
    }
}
