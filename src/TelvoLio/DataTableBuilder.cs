using System.Data;

namespace TelvoLio
{
    /// <summary>
    /// The list of (ItemID, Customer_ID) rows DBConnect.InsertFirearms_NFA links into firearms_nfa (written from its caller).
    /// </summary>
    internal static class DataTableBuilder
    {
        /// <summary>
        /// The book's firearms whose SKU an NFA vendor carries (Firearms_NFA_Vendors) and that are not linked yet: the
        /// firearm's id as ItemID with the vendor's Customer_ID.
        /// </summary>
        public static DataTable GetLitsItems()
        {
            using (DBConnect db = new DBConnect())
            {
                return db.Select("SELECT f.id AS ItemID, v.Customer_ID FROM firearms f INNER JOIN Firearms_NFA_Vendors v ON v.SKU = f.sku " +
                    "WHERE NOT EXISTS (SELECT 1 FROM firearms_nfa n WHERE n.FirearmID = f.id) ORDER BY f.id", 0, 0, "", "", "", false);
            }
        }
    }
}
