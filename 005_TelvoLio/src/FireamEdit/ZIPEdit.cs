using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace TelvoLio.FireamEdit
{
    /// <summary>
    /// Edits the ZIP code table (zips): find the codes that start with the typed digits, change
    /// the rows in the grid and save them back.
    /// </summary>
    public class ZIPEdit : OfficeForm
    {
        private TextBox textZip;
        private Button buttonFind;
        private Button buttonSave;
        private DataGridView gridZips;
        private Panel panelTop;
        private SqlDataAdapter adapter;
        private DataTable zips;

        public ZIPEdit()
        {
            InitializeComponent();
        }

        private void buttonFind_Click(object sender, EventArgs e)
        {
            SqlConnection connection = new SqlConnection(global::TelvoLio.Properties.Settings.Default.telvolioConnectionString);
            SqlCommand select = new SqlCommand("SELECT * FROM zips WHERE zipcode LIKE @zipcode + '%'", connection);
            select.Parameters.AddWithValue("@zipcode", textZip.Text.Trim());
            adapter = new SqlDataAdapter(select);
            new SqlCommandBuilder(adapter);
            zips = new DataTable("zips");
            try
            {
                adapter.Fill(zips);
                gridZips.DataSource = zips;
            }
            catch (SqlException ex)
            {
                MessageBox.Show(this, ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void buttonSave_Click(object sender, EventArgs e)
        {
            if (adapter == null || zips == null)
                return;
            gridZips.EndEdit();
            BindingContext[zips].EndCurrentEdit();
            try
            {
                int saved = adapter.Update(zips);
                // The added rows get their id from the database: the list is read again, so a later save finds them.
                buttonFind_Click(sender, e);
                MessageBox.Show(this, saved + " ZIP code row(s) saved.", Text);
            }
            catch (Exception ex) when (ex is SqlException || ex is InvalidOperationException || ex is DBConcurrencyException)
            {
                MessageBox.Show(this, ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void InitializeComponent()
        {
            panelTop = new Panel();
            textZip = new TextBox();
            buttonFind = new Button();
            buttonSave = new Button();
            gridZips = new DataGridView();
            SuspendLayout();
            textZip.Location = new Point(8, 8);
            textZip.Width = 120;
            buttonFind.Location = new Point(136, 6);
            buttonFind.Text = "Find";
            buttonFind.Click += new EventHandler(buttonFind_Click);
            buttonSave.Location = new Point(216, 6);
            buttonSave.Text = "Save";
            buttonSave.Click += new EventHandler(buttonSave_Click);
            panelTop.Controls.Add(textZip);
            panelTop.Controls.Add(buttonFind);
            panelTop.Controls.Add(buttonSave);
            panelTop.Dock = DockStyle.Top;
            panelTop.Height = 36;
            gridZips.Dock = DockStyle.Fill;
            Controls.Add(gridZips);
            Controls.Add(panelTop);
            AcceptButton = buttonFind;
            ClientSize = new Size(800, 560);
            Name = "ZIPEdit";
            Text = "ZIP Codes";
            ResumeLayout(false);
        }
    }
}
