using System.Data;
using System.Data.SqlClient;

namespace TelvoLio.UI.IDDataSourceTableAdapters
{
    /// <summary>
    /// Fills the identificationtype table with a plain SELECT over the program's connection string.
    /// </summary>
    public partial class identificationtypeTableAdapter : global::System.ComponentModel.Component
    {
        private SqlConnection connection;

        public identificationtypeTableAdapter()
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

        private int FillWith(global::TelvoLio.UI.IDDataSource.identificationtypeDataTable dataTable, SqlCommand command)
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

        public virtual int Fill(global::TelvoLio.UI.IDDataSource.identificationtypeDataTable dataTable)
        {
            return FillWith(dataTable, new SqlCommand("SELECT * FROM identificationtype", Connection));
        }

        public virtual int Update(global::TelvoLio.UI.IDDataSource.identificationtypeDataTable dataTable)
        {
            using (SqlDataAdapter adapter = new SqlDataAdapter(new SqlCommand("SELECT * FROM identificationtype", Connection)))
            using (SqlCommandBuilder builder = new SqlCommandBuilder(adapter))
            {
                return adapter.Update(dataTable);
            }
        }
    }
}
