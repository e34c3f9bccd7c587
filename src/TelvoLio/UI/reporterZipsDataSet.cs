namespace TelvoLio.UI
{
    /// <summary>
    /// Typed data set reporterZipsDataSet: the tables its windows bind to, filled by its table adapters.
    /// </summary>
    public partial class reporterZipsDataSet : global::System.Data.DataSet
    {
        private zipsDataTable tablezips;

        public reporterZipsDataSet()
        {
            DataSetName = "reporterZipsDataSet";
            tablezips = new zipsDataTable();
            Tables.Add(tablezips);
        }

        public zipsDataTable zips
        {
            get { return tablezips; }
        }

        /// <summary>The zips table.</summary>
        public class zipsDataTable : global::System.Data.DataTable
        {
            public zipsDataTable() : base("zips")
            {
            }

            protected override global::System.Data.DataTable CreateInstance()
            {
                return new zipsDataTable();
            }
        }
    }
}
