using System.Data;
using System.Data.SqlClient;

namespace TelvoLio.UI.zipsCityDataSetTableAdapters
{
    /// <summary>
    /// Fills the zipsCity table with a plain SELECT over the program's connection string.
    /// </summary>
    public partial class zipsCityTableAdapter : global::System.ComponentModel.Component
    {
        private SqlConnection connection;

        public zipsCityTableAdapter()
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

        private int FillWith(global::TelvoLio.UI.zipsCityDataSet.zipsCityDataTable dataTable, SqlCommand command)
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

        public virtual int Fill(global::TelvoLio.UI.zipsCityDataSet.zipsCityDataTable dataTable)
        {
            return FillWith(dataTable, new SqlCommand("SELECT * FROM zips", Connection));
        }

        public virtual int FillBy(global::TelvoLio.UI.zipsCityDataSet.zipsCityDataTable dataTable, string zipcode)
        {
            SqlCommand command = new SqlCommand("SELECT * FROM zips WHERE zipcode LIKE @zipcode + '%'", Connection);
            command.Parameters.AddWithValue("@zipcode", zipcode ?? string.Empty);
            return FillWith(dataTable, command);
        }
    }
}
