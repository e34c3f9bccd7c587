/*
 * Binds a typed firearms table's column fields to the columns currently in its base column
 * collection, looking each one up by name. The fields cover identity and description, acquisition
 * details, disposition details and a few bookkeeping columns. After the lookups run, each field
 * refers to whatever column object the table holds under that name at that moment.
 */
namespace TelvoLio.UI {
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class firearmsDataSet : global::System.Data.DataSet {
        public partial class firearmsDataTable : global::System.Data.TypedTableBase<firearmsRow> {

            /// <summary>
            /// Re-reads every column field from base.Columns so the fields match the collection's
            /// current column objects. If the collection's columns are replaced and this is not run
            /// again, the fields keep referring to the old objects.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            internal void InitializeColumns2() {
                // The DataColumnCollection string indexer returns null when no column has the
                // name, so a missing column leaves its field null here rather than throwing.
                this.columnid = base.Columns["id"];
                this.columnmanufacturer = base.Columns["manufacturer"];
                this.columnimporter = base.Columns["importer"];
                this.columnmodel = base.Columns["model"];
                this.columnserialnumber = base.Columns["serialnumber"];
                this.columnfirearmtype = base.Columns["firearmtype"];
                this.columncalibergauge = base.Columns["calibergauge"];
                this.columndescription = base.Columns["description"];
                this.columnsku = base.Columns["sku"];
                // The acquisition fields run from here through acquiretype. The disposition fields
                // that follow use the same layout and add dispositionnumber.
                this.columnacquiredate = base.Columns["acquiredate"];
                this.columnacquirename = base.Columns["acquirename"];
                this.columnacquirestreet1 = base.Columns["acquirestreet1"];
                this.columnacquirestreet2 = base.Columns["acquirestreet2"];
                this.columnacquirecity = base.Columns["acquirecity"];
                this.columnacquirestate = base.Columns["acquirestate"];
                this.columnacquirezip = base.Columns["acquirezip"];
                this.columnacquireffl = base.Columns["acquireffl"];
                this.columnacquiretype = base.Columns["acquiretype"];
                this.columndispositiondate = base.Columns["dispositiondate"];
                this.columndispositionname = base.Columns["dispositionname"];
                this.columndispositionstreet1 = base.Columns["dispositionstreet1"];
                this.columndispositionstreet2 = base.Columns["dispositionstreet2"];
                this.columndispositioncity = base.Columns["dispositioncity"];
                this.columndispositionstate = base.Columns["dispositionstate"];
                this.columndispositionzip = base.Columns["dispositionzip"];
                this.columndispositionnumber = base.Columns["dispositionnumber"];
                this.columndispositionffl = base.Columns["dispositionffl"];
                this.columndispositiontype = base.Columns["dispositiontype"];
                this.columntempid = base.Columns["tempid"];
                this.columnparent_id = base.Columns["parent_id"];
                this.columnmultiple = base.Columns["multiple"];
                // Each lookup is independent, so the order of these assignments has no effect on
                // the result.
                this.columnvoid = base.Columns["void"];
            }
        }
    }
}
