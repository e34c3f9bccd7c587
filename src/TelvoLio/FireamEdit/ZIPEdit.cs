using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace TelvoLio.FireamEdit
{
    /// <summary>
    /// Edits the ZIP code table (zips): find the codes that start with the typed digits, change, add or delete
    /// the rows in the grid and save them back (the layout is FindSaveForm's).
    /// </summary>
    public class ZIPEdit : FindSaveForm
    {
        private SqlDataAdapter adapter;
        private DataTable zips;

        public ZIPEdit() : base("ZIPEdit", "ZIP Codes")
        {
            grid.AllowUserToAddRows = true;
            grid.AllowUserToDeleteRows = true;
        }

        protected override void Find()
        {
            SqlConnection connection = new SqlConnection(global::TelvoLio.Properties.Settings.Default.telvolioConnectionString);
            SqlCommand select = new SqlCommand("SELECT * FROM zips WHERE zipcode LIKE @zipcode + '%'", connection);
            select.Parameters.AddWithValue("@zipcode", textFind.Text.Trim());
            adapter = new SqlDataAdapter(select);
            new SqlCommandBuilder(adapter);
            zips = new DataTable("zips");
            try
            {
                adapter.Fill(zips);
                grid.DataSource = zips;
            }
            catch (SqlException ex)
            {
                MessageBox.Show(this, ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        protected override void Save()
        {
            if (adapter == null || zips == null)
                return;
            EndRowEdit(zips);
            try
            {
                int saved = adapter.Update(zips);
                // The added rows get their id from the database: the list is read again, so a later save finds them.
                Find();
                MessageBox.Show(this, saved + " ZIP code row(s) saved.", Text);
            }
            catch (Exception ex) when (ex is SqlException || ex is InvalidOperationException || ex is DBConcurrencyException)
            {
                MessageBox.Show(this, ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
    }
}
