using System.Data.SqlClient;

namespace TelvoLio.UI.firearmsDataSetTableAdapters
{
    /// <summary>
    /// The connection, commands and adapter of the firearms adapter, and the plain Fill of the
    /// inventory-on-hand view the inventory report shows.
    /// </summary>
    public partial class firearmsTableAdapter
    {
        private SqlConnection connection;
        private SqlCommand[] commands;
        private SqlDataAdapter dataAdapter;

        public firearmsTableAdapter()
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
                    InitializeConnection();
                }
                return connection;
            }
            set { connection = value; }
        }

        protected SqlCommand[] CommandCollection
        {
            get
            {
                if (commands == null)
                {
                    InitializeCommands();
                }
                return commands;
            }
        }

        protected internal SqlDataAdapter Adapter
        {
            get
            {
                if (dataAdapter == null)
                {
                    dataAdapter = new SqlDataAdapter();
                }
                return dataAdapter;
            }
        }

        public virtual int Fill(global::TelvoLio.UI.firearmsDataSet.InventoryOnHandDataTable dataTable)
        {
            if (ClearBeforeFill)
            {
                dataTable.Clear();
            }
            using (SqlDataAdapter adapter = new SqlDataAdapter(new SqlCommand("SELECT * FROM vInventoryOnHand", Connection)))
            {
                return adapter.Fill(dataTable);
            }
        }
    }
}
