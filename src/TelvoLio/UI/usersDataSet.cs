namespace TelvoLio.UI
{
    /// <summary>
    /// Typed data set usersDataSet: the tables its windows bind to, filled by its table adapters.
    /// </summary>
    public partial class usersDataSet : global::System.Data.DataSet
    {
        private usersDataTable tableusers;

        public usersDataSet()
        {
            DataSetName = "usersDataSet";
            tableusers = new usersDataTable();
            Tables.Add(tableusers);
        }

        public usersDataTable users
        {
            get { return tableusers; }
        }

        /// <summary>The users table.</summary>
        public class usersDataTable : global::System.Data.DataTable
        {
            public usersDataTable() : base("users")
            {
            }

            protected override global::System.Data.DataTable CreateInstance()
            {
                return new usersDataTable();
            }
        }
    }
}
