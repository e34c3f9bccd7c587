using System.Data;
using System.Data.SqlClient;

namespace TelvoLio.Reports.ExpiredVendorsDataSetTableAdapters
{
    /// <summary>
    /// The connection and adapter of the vendors adapter: Fill reads the vendors table, Update saves
    /// the edited rows through the commands InitAdapter builds. Fill also gives the name, address, licence
    /// number and its expiry under the names VendorReportForm's grid binds (VendorName, address, FFLNumber, EndDate).
    /// </summary>
    public partial class vendorsTableAdapter
    {
        private SqlDataAdapter dataAdapter;
        private SqlConnection connection;

        public vendorsTableAdapter()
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

        public virtual int Fill(global::TelvoLio.Reports.ExpiredVendorsDataSet.vendorsDataTable dataTable)
        {
            Adapter.SelectCommand = new SqlCommand("SELECT ID, Name, FFL, CCL, COE_ExpireDate, FFL_ExpireDate, Reminder60Days, Reminder30Days, Reminder7Days, AfterFFLExpire, AfterCOEExpire, Notes, FullAddress, Phone, LocationType, Name AS VendorName, FullAddress AS address, FFL AS FFLNumber, FFL_ExpireDate AS EndDate FROM dbo.vendors", Connection);
            if (ClearBeforeFill)
            {
                dataTable.Clear();
            }
            return Adapter.Fill(dataTable);
        }

        /// <summary>
        /// Hands the values the grid edits (VendorName, address, FFLNumber, EndDate) to the columns the update commands
        /// write (Name, FullAddress, FFL, FFL_ExpireDate) in each changed row, then saves the changed rows.
        /// </summary>
        public virtual int Update(global::TelvoLio.Reports.ExpiredVendorsDataSet.vendorsDataTable dataTable)
        {
            foreach (DataRow row in dataTable.Rows)
            {
                if (row.RowState == DataRowState.Modified || row.RowState == DataRowState.Added)
                {
                    row["Name"] = row["VendorName"];
                    row["FullAddress"] = row["address"];
                    row["FFL"] = row["FFLNumber"];
                    row["FFL_ExpireDate"] = row["EndDate"];
                }
            }
            return Adapter.Update(dataTable);
        }
    }
}
