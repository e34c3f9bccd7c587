using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace TelvoLio.Shipping
{
    /// <summary>
    /// The shipping of the firearms (Firearm): find the firearms whose serial number starts with the typed text,
    /// change the dealer they go to (DealerNumber, DealerName) and the dates they were shipped and received
    /// (DT_ExpressShipped, DT_ExpressReceived) in the grid, and save the changed rows through DBConnect.UpdateShipping.
    /// </summary>
    public class ShippingManager : OfficeForm
    {
        private TextBox textFind;
        private Button buttonFind;
        private Button buttonSave;
        private DataGridView gridShipping;
        private Panel panelTop;
        private DataTable shipping;

        public ShippingManager()
        {
            InitializeComponent();
        }

        private void buttonFind_Click(object sender, EventArgs e)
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
                gridShipping.DataSource = shipping;
            }
            catch (SqlException ex)
            {
                MessageBox.Show(this, ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void buttonSave_Click(object sender, EventArgs e)
        {
            if (shipping == null)
                return;
            gridShipping.EndEdit();
            DataTable changed = shipping.GetChanges(DataRowState.Modified);
            if (changed == null)
                return;
            // UpdateShipping also reads HistoricalOrder, which no column of Firearm holds: it goes empty.
            changed.Columns.Add("HistoricalOrder", typeof(int));
            using (DBConnect db = new DBConnect())
                db.UpdateShipping(changed, true, true);
            // UpdateShipping tells nothing back: the list is read again to show what is stored.
            buttonFind_Click(sender, e);
        }

        private void InitializeComponent()
        {
            panelTop = new Panel();
            textFind = new TextBox();
            buttonFind = new Button();
            buttonSave = new Button();
            gridShipping = new DataGridView();
            SuspendLayout();
            textFind.Location = new Point(8, 8);
            textFind.Width = 160;
            buttonFind.Location = new Point(176, 6);
            buttonFind.Text = "Find";
            buttonFind.Click += new EventHandler(buttonFind_Click);
            buttonSave.Location = new Point(256, 6);
            buttonSave.Text = "Save";
            buttonSave.Click += new EventHandler(buttonSave_Click);
            panelTop.Controls.Add(textFind);
            panelTop.Controls.Add(buttonFind);
            panelTop.Controls.Add(buttonSave);
            panelTop.Dock = DockStyle.Top;
            panelTop.Height = 36;
            gridShipping.Dock = DockStyle.Fill;
            gridShipping.AllowUserToAddRows = false;
            gridShipping.AllowUserToDeleteRows = false;
            Controls.Add(gridShipping);
            Controls.Add(panelTop);
            AcceptButton = buttonFind;
            ClientSize = new Size(800, 560);
            Name = "ShippingManager";
            StartPosition = FormStartPosition.CenterParent;
            Text = "Shipping";
            ResumeLayout(false);
        }
    }
}
