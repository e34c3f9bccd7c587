using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace TelvoLio.FireamEdit
{
    /// <summary>
    /// Edits the inventory ids of the serial numbers on 4473s (Inventory4473: Id, Form4473_ID, InventoryID,
    /// SerialNumber): find the rows whose serial number starts with the typed text, or the row with that Id
    /// (DBConnect.checkDupInventoryID), change their InventoryID in the grid and save them back.
    /// </summary>
    public class InventoryIDEdit : OfficeForm
    {
        private TextBox textFind;
        private Button buttonFind;
        private Button buttonSave;
        private Label labelStatus;
        private DataGridView gridInventory;
        private Panel panelTop;
        private SqlDataAdapter adapter;
        private DataTable inventory;

        public InventoryIDEdit()
        {
            InitializeComponent();
        }

        private void buttonFind_Click(object sender, EventArgs e)
        {
            string text = textFind.Text.Trim();
            int id = 0;
            if (int.TryParse(text, out id))
            {
                using (DBConnect db = new DBConnect())
                    id = db.checkDupInventoryID(text);
            }
            SqlConnection connection = new SqlConnection(global::TelvoLio.Properties.Settings.Default.telvolioConnectionString);
            SqlCommand select = new SqlCommand("SELECT Id, Form4473_ID, InventoryID, SerialNumber FROM Inventory4473 WHERE Id = @Id OR SerialNumber LIKE @SerialNumber + '%'", connection);
            select.Parameters.AddWithValue("@Id", id);
            select.Parameters.AddWithValue("@SerialNumber", text);
            adapter = new SqlDataAdapter(select);
            new SqlCommandBuilder(adapter);
            inventory = new DataTable("Inventory4473");
            try
            {
                adapter.Fill(inventory);
                foreach (DataColumn column in inventory.Columns)
                    column.ReadOnly = column.ColumnName != "InventoryID";
                gridInventory.DataSource = inventory;
                labelStatus.Text = inventory.Rows.Count + " row(s) found.";
            }
            catch (SqlException ex)
            {
                MessageBox.Show(this, ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void buttonSave_Click(object sender, EventArgs e)
        {
            if (adapter == null || inventory == null)
                return;
            gridInventory.EndEdit();
            try
            {
                int saved = adapter.Update(inventory);
                labelStatus.Text = saved + " row(s) saved.";
            }
            catch (Exception ex) when (ex is SqlException || ex is InvalidOperationException || ex is DBConcurrencyException)
            {
                MessageBox.Show(this, ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void InitializeComponent()
        {
            panelTop = new Panel();
            textFind = new TextBox();
            buttonFind = new Button();
            buttonSave = new Button();
            labelStatus = new Label();
            gridInventory = new DataGridView();
            SuspendLayout();
            textFind.Location = new Point(8, 8);
            textFind.Width = 160;
            buttonFind.Location = new Point(176, 6);
            buttonFind.Text = "Find";
            buttonFind.Click += new EventHandler(buttonFind_Click);
            buttonSave.Location = new Point(256, 6);
            buttonSave.Text = "Save";
            buttonSave.Click += new EventHandler(buttonSave_Click);
            labelStatus.Location = new Point(340, 10);
            labelStatus.AutoSize = true;
            panelTop.Controls.Add(textFind);
            panelTop.Controls.Add(buttonFind);
            panelTop.Controls.Add(buttonSave);
            panelTop.Controls.Add(labelStatus);
            panelTop.Dock = DockStyle.Top;
            panelTop.Height = 36;
            gridInventory.Dock = DockStyle.Fill;
            gridInventory.AllowUserToAddRows = false;
            gridInventory.AllowUserToDeleteRows = false;
            Controls.Add(gridInventory);
            Controls.Add(panelTop);
            AcceptButton = buttonFind;
            ClientSize = new Size(800, 560);
            Name = "InventoryIDEdit";
            StartPosition = FormStartPosition.CenterParent;
            Text = "Inventory ID";
            ResumeLayout(false);
        }
    }
}
