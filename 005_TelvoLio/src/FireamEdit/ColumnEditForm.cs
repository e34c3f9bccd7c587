using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace TelvoLio.FireamEdit
{
    /// <summary>
    /// The edit windows that find rows by the typed text, let one column be changed in the grid and save the rows back
    /// through a command builder (CFLCEdit, InventoryIDEdit): the layout, Find and Save. Each window gives its select.
    /// </summary>
    public abstract class ColumnEditForm : OfficeForm
    {
        protected TextBox textFind;
        protected Button buttonFind;
        protected Button buttonSave;
        private Label labelStatus;
        private DataGridView grid;
        private Panel panelTop;
        private SqlDataAdapter adapter;
        private DataTable rows;
        private readonly string editableColumn;
        private readonly string rowsName;

        /// <param name="editableColumn">The one column the grid lets the user change.</param>
        /// <param name="rowsName">What the status line counts (e.g. "firearm(s)").</param>
        protected ColumnEditForm(string name, string text, string editableColumn, string rowsName)
        {
            this.editableColumn = editableColumn;
            this.rowsName = rowsName;
            InitializeComponent(name, text);
        }

        /// <summary>The select of the rows found for the typed text, on the connection given.</summary>
        protected abstract SqlCommand FindCommand(string text, SqlConnection connection);

        private void buttonFind_Click(object sender, EventArgs e)
        {
            SqlConnection connection = new SqlConnection(global::TelvoLio.Properties.Settings.Default.telvolioConnectionString);
            adapter = new SqlDataAdapter(FindCommand(textFind.Text.Trim(), connection));
            new SqlCommandBuilder(adapter);
            rows = new DataTable();
            try
            {
                adapter.Fill(rows);
                foreach (DataColumn column in rows.Columns)
                    column.ReadOnly = column.ColumnName != editableColumn;
                grid.DataSource = rows;
                labelStatus.Text = rows.Rows.Count + " " + rowsName + " found.";
            }
            catch (SqlException ex)
            {
                MessageBox.Show(this, ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void buttonSave_Click(object sender, EventArgs e)
        {
            if (adapter == null || rows == null)
                return;
            grid.EndEdit();
            try
            {
                int saved = adapter.Update(rows);
                labelStatus.Text = saved + " " + rowsName + " saved.";
            }
            catch (Exception ex) when (ex is SqlException || ex is InvalidOperationException || ex is DBConcurrencyException)
            {
                MessageBox.Show(this, ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void InitializeComponent(string name, string text)
        {
            panelTop = new Panel();
            textFind = new TextBox();
            buttonFind = new Button();
            buttonSave = new Button();
            labelStatus = new Label();
            grid = new DataGridView();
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
            grid.Dock = DockStyle.Fill;
            grid.AllowUserToAddRows = false;
            grid.AllowUserToDeleteRows = false;
            Controls.Add(grid);
            Controls.Add(panelTop);
            AcceptButton = buttonFind;
            ClientSize = new Size(800, 560);
            Name = name;
            StartPosition = FormStartPosition.CenterParent;
            Text = text;
            ResumeLayout(false);
        }
    }
}
