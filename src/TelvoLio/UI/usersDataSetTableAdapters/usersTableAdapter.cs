using System.Data;
using System.Data.SqlClient;

namespace TelvoLio.UI.usersDataSetTableAdapters
{
    /// <summary>
    /// Fills the users table with a plain SELECT over the program's connection string.
    /// </summary>
    public partial class usersTableAdapter : global::System.ComponentModel.Component
    {
        private SqlConnection connection;

        public usersTableAdapter()
        {
            ClearBeforeFill = true;
        }

        public bool ClearBeforeFill { get; set; }

        internal SqlConnection Connection
        {
            get
            {
                if (connection == null)
                {
                    connection = new SqlConnection(global::TelvoLio.Properties.Settings.Default.telvolioConnectionString);
                }
                return connection;
            }
            set { connection = value; }
        }

        private int FillWith(global::TelvoLio.UI.usersDataSet.usersDataTable dataTable, SqlCommand command)
        {
            if (ClearBeforeFill)
            {
                dataTable.Clear();
            }
            using (SqlDataAdapter adapter = new SqlDataAdapter(command))
            {
                return adapter.Fill(dataTable);
            }
        }

        public virtual int Fill(global::TelvoLio.UI.usersDataSet.usersDataTable dataTable)
        {
            return FillWith(dataTable, new SqlCommand("SELECT * FROM users", Connection));
        }
    }
}
