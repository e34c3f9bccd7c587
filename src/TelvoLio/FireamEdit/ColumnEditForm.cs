using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace TelvoLio.FireamEdit
{
    /// <summary>
    /// The edit windows that find rows by the typed text, let one column be changed in the grid and save the rows back
    /// through a command builder (CFLCEdit, InventoryIDEdit): Find and Save, and the status line they write beside the
    /// buttons (the layout is FindSaveForm's). Each window gives its select.
    /// </summary>
    public abstract class ColumnEditForm : FindSaveForm
    {
        private Label labelStatus;
        private SqlDataAdapter adapter;
        private DataTable rows;
        private readonly string editableColumn;
        private readonly string rowsName;

        /// <param name="editableColumn">The one column the grid lets the user change.</param>
        /// <param name="rowsName">What the status line counts (e.g. "firearm(s)").</param>
        protected ColumnEditForm(string name, string text, string editableColumn, string rowsName)
            : base(name, text)
        {
            this.editableColumn = editableColumn;
            this.rowsName = rowsName;
            labelStatus = new Label();
            labelStatus.Location = new Point(340, 10);
            labelStatus.AutoSize = true;
            panelTop.Controls.Add(labelStatus);
        }

        /// <summary>The select of the rows found for the typed text, on the connection given.</summary>
        protected abstract SqlCommand FindCommand(string text, SqlConnection connection);

        protected override void Find()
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

        protected override void Save()
        {
            if (adapter == null || rows == null)
                return;
            EndRowEdit(rows);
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
    }
}
