namespace TelvoLio.License
{
    /// <summary>
    /// Typed data set zipsCityDataSet: the tables its windows bind to, filled by its table adapters.
    /// </summary>
    public partial class zipsCityDataSet : global::System.Data.DataSet
    {
        private zipsCityDataTable tablezipsCity;

        public zipsCityDataSet()
        {
            DataSetName = "zipsCityDataSet";
            tablezipsCity = new zipsCityDataTable();
            Tables.Add(tablezipsCity);
        }

        public zipsCityDataTable zipsCity
        {
            get { return tablezipsCity; }
        }

        /// <summary>The zips table.</summary>
        public class zipsCityDataTable : global::System.Data.DataTable
        {
            public zipsCityDataTable() : base("zips")
            {
            }

            protected override global::System.Data.DataTable CreateInstance()
            {
                return new zipsCityDataTable();
            }
        }
    }
}
