using System.Data.SqlClient;

namespace TelvoLio.FireamEdit
{
    /// <summary>
    /// Edits the inventory ids of the serial numbers on 4473s (Inventory4473: Id, Form4473_ID, InventoryID,
    /// SerialNumber): find the rows whose serial number starts with the typed text, or the row with that Id
    /// (DBConnect.checkDupInventoryID), change their InventoryID in the grid and save them back.
    /// </summary>
    public class InventoryIDEdit : ColumnEditForm
    {
        public InventoryIDEdit() : base("InventoryIDEdit", "Inventory ID", "InventoryID", "row(s)")
        {
        }

        protected override SqlCommand FindCommand(string text, SqlConnection connection)
        {
            int id = 0;
            if (int.TryParse(text, out id))
            {
                using (DBConnect db = new DBConnect())
                    id = db.checkDupInventoryID(text);
            }
            SqlCommand select = new SqlCommand("SELECT Id, Form4473_ID, InventoryID, SerialNumber FROM Inventory4473 WHERE Id = @Id OR SerialNumber LIKE @SerialNumber + '%'", connection);
            select.Parameters.AddWithValue("@Id", id);
            select.Parameters.AddWithValue("@SerialNumber", text);
            return select;
        }
    }
}
