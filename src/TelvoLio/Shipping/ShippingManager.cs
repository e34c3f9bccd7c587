using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using TelvoLio.FireamEdit;

namespace TelvoLio.Shipping
{
    /// <summary>
    /// The shipping of the firearms (Firearm): find the firearms whose serial number starts with the typed text,
    /// change the dealer they go to (DealerNumber, DealerName) and the dates they were shipped and received
    /// (DT_ExpressShipped, DT_ExpressReceived) in the grid, and save the changed rows through DBConnect.UpdateShipping.
    /// </summary>
    public class ShippingManager : FindSaveForm
    {
        private DataTable shipping;

        public ShippingManager() : base("ShippingManager", "Shipping")
        {
        }

        protected override void Find()
        {
            // The names are the ones UpdateShipping reads from each row.
            SqlDataAdapter adapter = new SqlDataAdapter("SELECT id AS ID, SerialNumber, DealerNumber AS DealerLicense, DealerName, DT_ExpressShipped, DT_ExpressReceived FROM Firearm WHERE SerialNumber LIKE @SerialNumber + '%'",
                global::TelvoLio.Properties.Settings.Default.telvolioConnectionString);
            adapter.SelectCommand.Parameters.AddWithValue("@SerialNumber", textFind.Text.Trim());
            shipping = new DataTable("Firearm");
            try
            {
                adapter.Fill(shipping);
                shipping.Columns["ID"].ReadOnly = true;
                shipping.Columns["SerialNumber"].ReadOnly = true;
                grid.DataSource = shipping;
            }
            catch (SqlException ex)
            {
                MessageBox.Show(this, ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        protected override void Save()
        {
            if (shipping == null)
                return;
            EndRowEdit(shipping);
            DataTable changed = shipping.GetChanges(DataRowState.Modified);
            if (changed == null)
                return;
            // UpdateShipping also reads HistoricalOrder, which no column of Firearm holds: it goes empty.
            changed.Columns.Add("HistoricalOrder", typeof(int));
            using (DBConnect db = new DBConnect())
                db.UpdateShipping(changed, true, true);
            // UpdateShipping tells nothing back: the list is read again to show what is stored.
            Find();
        }
    }
}
