namespace TelvoLio.UI
{
    /// <summary>
    /// Typed data set IDDataSource: the tables its windows bind to, filled by its table adapters.
    /// </summary>
    public partial class IDDataSource : global::System.Data.DataSet
    {
        private identificationtypeDataTable tableidentificationtype;

        public IDDataSource()
        {
            DataSetName = "IDDataSource";
            tableidentificationtype = new identificationtypeDataTable();
            Tables.Add(tableidentificationtype);
        }

        public identificationtypeDataTable identificationtype
        {
            get { return tableidentificationtype; }
        }

        /// <summary>The identificationtype table.</summary>
        public class identificationtypeDataTable : global::System.Data.DataTable
        {
            public identificationtypeDataTable() : base("identificationtype")
            {
            }

            protected override global::System.Data.DataTable CreateInstance()
            {
                return new identificationtypeDataTable();
            }
        }
    }
}
