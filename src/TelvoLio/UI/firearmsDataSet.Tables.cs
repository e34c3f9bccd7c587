namespace TelvoLio.UI
{
    /// <summary>
    /// The firearms data set: the firearms table (its columns are built by InitializeColumns) and the
    /// vInventoryOnHand view the inventory report binds to. The view's table is made with the set, so a designer's
    /// DataMember finds it; the firearms table is made when first asked for.
    /// </summary>
    public partial class firearmsDataSet
    {
        private firearmsDataTable tablefirearms;
        private InventoryOnHandDataTable tableInventoryOnHand;

        public firearmsDataSet()
        {
            DataSetName = "firearmsDataSet";
            tableInventoryOnHand = new InventoryOnHandDataTable();
            Tables.Add(tableInventoryOnHand);
        }

        public firearmsDataTable firearms
        {
            get
            {
                if (tablefirearms == null)
                {
                    tablefirearms = new firearmsDataTable();
                    Tables.Add(tablefirearms);
                }
                return tablefirearms;
            }
        }

        public InventoryOnHandDataTable InventoryOnHand
        {
            get { return tableInventoryOnHand; }
        }

        public partial class firearmsDataTable
        {
            private global::System.Data.DataColumn columnid;
            private global::System.Data.DataColumn columnmanufacturer;
            private global::System.Data.DataColumn columnimporter;
            private global::System.Data.DataColumn columnmodel;
            private global::System.Data.DataColumn columnserialnumber;
            private global::System.Data.DataColumn columnfirearmtype;
            private global::System.Data.DataColumn columncalibergauge;
            private global::System.Data.DataColumn columndescription;
            private global::System.Data.DataColumn columnsku;
            private global::System.Data.DataColumn columnacquiredate;
            private global::System.Data.DataColumn columnacquirename;
            private global::System.Data.DataColumn columnacquirestreet1;
            private global::System.Data.DataColumn columnacquirestreet2;
            private global::System.Data.DataColumn columnacquirecity;
            private global::System.Data.DataColumn columnacquirestate;
            private global::System.Data.DataColumn columnacquirezip;
            private global::System.Data.DataColumn columnacquireffl;
            private global::System.Data.DataColumn columnacquiretype;
            private global::System.Data.DataColumn columndispositiondate;
            private global::System.Data.DataColumn columndispositionname;
            private global::System.Data.DataColumn columndispositionstreet1;
            private global::System.Data.DataColumn columndispositionstreet2;
            private global::System.Data.DataColumn columndispositioncity;
            private global::System.Data.DataColumn columndispositionstate;
            private global::System.Data.DataColumn columndispositionzip;
            private global::System.Data.DataColumn columndispositionnumber;
            private global::System.Data.DataColumn columndispositionffl;
            private global::System.Data.DataColumn columndispositiontype;
            private global::System.Data.DataColumn columntempid;
            private global::System.Data.DataColumn columnparent_id;
            private global::System.Data.DataColumn columnmultiple;
            private global::System.Data.DataColumn columnvoid;

            public firearmsDataTable()
            {
                TableName = "firearms";
                InitializeColumns();
            }

            protected override global::System.Data.DataTable CreateInstance()
            {
                return new firearmsDataTable();
            }

            public override global::System.Data.DataTable Clone()
            {
                firearmsDataTable clone = (firearmsDataTable)base.Clone();
                clone.InitializeColumns2();
                return clone;
            }

            protected override global::System.Type GetRowType()
            {
                return typeof(firearmsRow);
            }

            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder)
            {
                return new firearmsRow(builder);
            }
        }

        /// <summary>One row of the firearms table.</summary>
        public class firearmsRow : global::System.Data.DataRow
        {
            internal firearmsRow(global::System.Data.DataRowBuilder builder) : base(builder)
            {
            }
        }

        /// <summary>
        /// The vInventoryOnHand view; its columns come from the view when filled. It is keyed by the firearm's id, as a
        /// typed table is, so a fill that does not clear first replaces the rows it reads again.
        /// </summary>
        public class InventoryOnHandDataTable : global::System.Data.DataTable
        {
            public InventoryOnHandDataTable() : base("vInventoryOnHand")
            {
                PrimaryKey = new[] { Columns.Add("id", typeof(int)) };
            }

            protected override global::System.Data.DataTable CreateInstance()
            {
                return new InventoryOnHandDataTable();
            }
        }
    }
}
