namespace TelvoLio.License
{
    /// <summary>
    /// Typed data set monthsDataSet: the tables its windows bind to, filled by its table adapters.
    /// </summary>
    public partial class monthsDataSet : global::System.Data.DataSet
    {
        private monthsDataTable tablemonths;

        public monthsDataSet()
        {
            DataSetName = "monthsDataSet";
            tablemonths = new monthsDataTable();
            Tables.Add(tablemonths);
        }

        public monthsDataTable months
        {
            get { return tablemonths; }
        }

        /// <summary>The months table.</summary>
        public class monthsDataTable : global::System.Data.DataTable
        {
            public monthsDataTable() : base("months")
            {
            }

            protected override global::System.Data.DataTable CreateInstance()
            {
                return new monthsDataTable();
            }
        }
    }
}
