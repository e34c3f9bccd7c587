namespace TelvoLio.UI
{
    /// <summary>
    /// Typed data set storeInfoDataSet: the tables its windows bind to, filled by its table adapters.
    /// </summary>
    public partial class storeInfoDataSet : global::System.Data.DataSet
    {
        private storeinfoDataTable tablestoreinfo;

        public storeInfoDataSet()
        {
            DataSetName = "storeInfoDataSet";
            tablestoreinfo = new storeinfoDataTable();
            Tables.Add(tablestoreinfo);
        }

        public storeinfoDataTable storeinfo
        {
            get { return tablestoreinfo; }
        }

        /// <summary>The storeinfo table.</summary>
        public class storeinfoDataTable : global::System.Data.DataTable
        {
            public storeinfoDataTable() : base("storeinfo")
            {
                Columns.Add("store_id", typeof(int));
                Columns.Add("tradename", typeof(string));
                Columns.Add("street1", typeof(string));
                Columns.Add("street2", typeof(string));
                Columns.Add("city", typeof(string));
                Columns.Add("state", typeof(string));
                Columns.Add("zip", typeof(string));
                Columns.Add("ffllicense", typeof(string));
                Columns.Add("pawnbroker", typeof(string));
                Columns.Add("sole", typeof(string));
                Columns.Add("manufacturer", typeof(string));
                Columns.Add("man_ffl", typeof(string));
                Columns.Add("man_tradename", typeof(string));
                Columns.Add("man_street1", typeof(string));
                Columns.Add("man_street2", typeof(string));
                Columns.Add("man_city", typeof(string));
                Columns.Add("man_state", typeof(string));
                Columns.Add("man_zip", typeof(string));
                Columns.Add("man_forffl", typeof(bool));
                Columns.Add("phone", typeof(string));
            }

            protected override global::System.Data.DataTable CreateInstance()
            {
                return new storeinfoDataTable();
            }
        }
    }
}
