namespace TelvoLio.Reports
{
    /// <summary>
    /// Typed data set ExpiredVendorsDataSet: the tables its windows bind to, filled by its table adapters.
    /// </summary>
    public partial class ExpiredVendorsDataSet : global::System.Data.DataSet
    {
        private vendorsDataTable tablevendors;

        public ExpiredVendorsDataSet()
        {
            DataSetName = "ExpiredVendorsDataSet";
            tablevendors = new vendorsDataTable();
            Tables.Add(tablevendors);
        }

        public vendorsDataTable vendors
        {
            get { return tablevendors; }
        }

        /// <summary>The vendors table.</summary>
        public class vendorsDataTable : global::System.Data.DataTable
        {
            public vendorsDataTable() : base("vendors")
            {
                Columns.Add("ID", typeof(int));
                Columns.Add("Name", typeof(string));
                Columns.Add("FFL", typeof(string));
                Columns.Add("CCL", typeof(string));
                Columns.Add("COE_ExpireDate", typeof(string));
                Columns.Add("FFL_ExpireDate", typeof(string));
                Columns.Add("Reminder60Days", typeof(string));
                Columns.Add("Reminder30Days", typeof(string));
                Columns.Add("Reminder7Days", typeof(string));
                Columns.Add("AfterFFLExpire", typeof(string));
                Columns.Add("AfterCOEExpire", typeof(string));
                Columns.Add("Notes", typeof(string));
                Columns.Add("FullAddress", typeof(string));
                Columns.Add("Phone", typeof(string));
                Columns.Add("LocationType", typeof(string));
            }

            protected override global::System.Data.DataTable CreateInstance()
            {
                return new vendorsDataTable();
            }
        }
    }
}
