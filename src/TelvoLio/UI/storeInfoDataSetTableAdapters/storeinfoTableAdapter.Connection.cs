using System.Data.SqlClient;

namespace TelvoLio.UI.storeInfoDataSetTableAdapters
{
    /// <summary>
    /// The connection and adapter the store profile adapter's Delete and Update work through, and
    /// the plain Fill the reports use.
    /// </summary>
    public partial class storeinfoTableAdapter
    {
        private SqlDataAdapter dataAdapter;
        private SqlConnection connection;

        public storeinfoTableAdapter()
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

        protected internal SqlDataAdapter Adapter
        {
            get
            {
                if (dataAdapter == null)
                {
                    InitAdapter();
                }
                return dataAdapter;
            }
        }

        public virtual int Fill(global::TelvoLio.UI.storeInfoDataSet.storeinfoDataTable dataTable)
        {
            if (ClearBeforeFill)
            {
                dataTable.Clear();
            }
            using (SqlDataAdapter adapter = new SqlDataAdapter(new SqlCommand("SELECT * FROM storeinfo", Connection)))
            {
                return adapter.Fill(dataTable);
            }
        }
    }
}
