using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace TelvoLio.FireamEdit
{
    /// <summary>
    /// Edits the CFLC numbers of the firearms (firearms.cflc, Firearm_Model.cflc): find the firearms whose serial
    /// number starts with the typed text, change their CFLC in the grid and save them back.
    /// </summary>
    public class CFLCEdit : OfficeForm
    {
        private TextBox textFind;
        private Button buttonFind;
        private Button buttonSave;
        private Label labelStatus;
        private DataGridView gridFirearms;
        private Panel panelTop;
        private SqlDataAdapter adapter;
        private DataTable firearms;

        public CFLCEdit()
        {
            InitializeComponent();
        }

        private void buttonFind_Click(object sender, EventArgs e)
        {
            SqlConnection connection = new SqlConnection(global::TelvoLio.Properties.Settings.Default.telvolioConnectionString);
            SqlCommand select = new SqlCommand("SELECT id, serialnumber, manufacturer, model, cflc FROM firearms WHERE serialnumber LIKE @serialnumber + '%'", connection);
            select.Parameters.AddWithValue("@serialnumber", textFind.Text.Trim());
            adapter = new SqlDataAdapter(select);
            new SqlCommandBuilder(adapter);
            firearms = new DataTable("firearms");
            try
            {
                adapter.Fill(firearms);
                foreach (DataColumn column in firearms.Columns)
                    column.ReadOnly = column.ColumnName != "cflc";
                gridFirearms.DataSource = firearms;
                labelStatus.Text = firearms.Rows.Count + " firearm(s) found.";
            }
            catch (SqlException ex)
            {
                MessageBox.Show(this, ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void buttonSave_Click(object sender, EventArgs e)
        {
            if (adapter == null || firearms == null)
                return;
            gridFirearms.EndEdit();
            try
            {
                int saved = adapter.Update(firearms);
                labelStatus.Text = saved + " firearm(s) saved.";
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
            gridFirearms = new DataGridView();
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
            gridFirearms.Dock = DockStyle.Fill;
            gridFirearms.AllowUserToAddRows = false;
            gridFirearms.AllowUserToDeleteRows = false;
            Controls.Add(gridFirearms);
            Controls.Add(panelTop);
            AcceptButton = buttonFind;
            ClientSize = new Size(800, 560);
            Name = "CFLCEdit";
            StartPosition = FormStartPosition.CenterParent;
            Text = "CFLC";
            ResumeLayout(false);
        }
    }
}
