namespace TelvoLio.UI {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedDataSetSchema")]
    [global::System.Xml.Serialization.XmlRootAttribute("firearmsDataSet")]
    [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.DataSet")]
    public partial class firearmsDataSet : global::System.Data.DataSet {
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        public partial class firearmsDataTable : global::System.Data.TypedTableBase<firearmsRow> {
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            private void InitializeColumns() {
                this.columnid = new global::System.Data.DataColumn("id", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnid);
                this.columnmanufacturer = new global::System.Data.DataColumn("manufacturer", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnmanufacturer);
                this.columnimporter = new global::System.Data.DataColumn("importer", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnimporter);
                this.columnmodel = new global::System.Data.DataColumn("model", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnmodel);
                this.columnserialnumber = new global::System.Data.DataColumn("serialnumber", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnserialnumber);
                this.columnfirearmtype = new global::System.Data.DataColumn("firearmtype", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnfirearmtype);
                this.columncalibergauge = new global::System.Data.DataColumn("calibergauge", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncalibergauge);
                this.columndescription = new global::System.Data.DataColumn("description", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndescription);
                this.columnsku = new global::System.Data.DataColumn("sku", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnsku);
                this.columnacquiredate = new global::System.Data.DataColumn("acquiredate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnacquiredate);
                this.columnacquirename = new global::System.Data.DataColumn("acquirename", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnacquirename);
                this.columnacquirestreet1 = new global::System.Data.DataColumn("acquirestreet1", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnacquirestreet1);
                this.columnacquirestreet2 = new global::System.Data.DataColumn("acquirestreet2", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnacquirestreet2);
                this.columnacquirecity = new global::System.Data.DataColumn("acquirecity", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnacquirecity);
                this.columnacquirestate = new global::System.Data.DataColumn("acquirestate", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnacquirestate);
                this.columnacquirezip = new global::System.Data.DataColumn("acquirezip", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnacquirezip);
                this.columnacquireffl = new global::System.Data.DataColumn("acquireffl", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnacquireffl);
                this.columnacquiretype = new global::System.Data.DataColumn("acquiretype", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnacquiretype);
                this.columndispositiondate = new global::System.Data.DataColumn("dispositiondate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndispositiondate);
                this.columndispositionname = new global::System.Data.DataColumn("dispositionname", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndispositionname);
                this.columndispositionstreet1 = new global::System.Data.DataColumn("dispositionstreet1", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndispositionstreet1);
                this.columndispositionstreet2 = new global::System.Data.DataColumn("dispositionstreet2", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndispositionstreet2);
                this.columndispositioncity = new global::System.Data.DataColumn("dispositioncity", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndispositioncity);
                this.columndispositionstate = new global::System.Data.DataColumn("dispositionstate", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndispositionstate);
                this.columndispositionzip = new global::System.Data.DataColumn("dispositionzip", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndispositionzip);
                this.columndispositionnumber = new global::System.Data.DataColumn("dispositionnumber", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndispositionnumber);
                this.columndispositionffl = new global::System.Data.DataColumn("dispositionffl", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndispositionffl);
                this.columndispositiontype = new global::System.Data.DataColumn("dispositiontype", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndispositiontype);
                this.columntempid = new global::System.Data.DataColumn("tempid", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntempid);
                this.columnparent_id = new global::System.Data.DataColumn("parent_id", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnparent_id);
                this.columnmultiple = new global::System.Data.DataColumn("multiple", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnmultiple);
                this.columnvoid = new global::System.Data.DataColumn("void", typeof(string), null, global::System.Data.MappingType.Element);
                this.columnvoid.ExtendedProperties.Add(global::Singletons.StringResources.GetString(406880), global::Singletons.StringResources.GetString(406943));
                this.columnvoid.ExtendedProperties.Add(global::Singletons.StringResources.GetString(406964), global::Singletons.StringResources.GetString(407025));
                this.columnvoid.ExtendedProperties.Add(global::Singletons.StringResources.GetString(407046), "void");
                base.Columns.Add(this.columnvoid);
                this.columnid.AutoIncrement = true;
                this.columnid.AutoIncrementSeed = global::Singletons.IntConstants.GetFlag(106728);
                this.columnid.AutoIncrementStep = global::Singletons.IntConstants.GetFlag(106732);
                this.columnid.AllowDBNull = false;
                this.columnid.Unique = true;
                this.columnmanufacturer.MaxLength = global::Singletons.IntConstants.GetFlag(106744);
                this.columnimporter.MaxLength = global::Singletons.IntConstants.GetFlag(106748);
                this.columnmodel.MaxLength = global::Singletons.IntConstants.GetFlag(106752);
                this.columnserialnumber.MaxLength = global::Singletons.IntConstants.GetFlag(106756);
                this.columnfirearmtype.MaxLength = global::Singletons.IntConstants.GetFlag(106760);
                this.columncalibergauge.MaxLength = global::Singletons.IntConstants.GetFlag(106764);
                this.columndescription.MaxLength = global::Singletons.IntConstants.GetFlag(106768);
                this.columnsku.MaxLength = global::Singletons.IntConstants.GetFlag(106772);
                this.columnacquirename.MaxLength = global::Singletons.IntConstants.GetFlag(106776);
                this.columnacquirestreet1.MaxLength = global::Singletons.IntConstants.GetFlag(106780);
                this.columnacquirestreet2.MaxLength = global::Singletons.IntConstants.GetFlag(106784);
                this.columnacquirecity.MaxLength = global::Singletons.IntConstants.GetFlag(106788);
                this.columnacquirestate.MaxLength = global::Singletons.IntConstants.GetFlag(106792);
                this.columnacquirezip.MaxLength = global::Singletons.IntConstants.GetFlag(106796);
                this.columnacquireffl.MaxLength = global::Singletons.IntConstants.GetFlag(106800);
                this.columnacquiretype.MaxLength = global::Singletons.IntConstants.GetFlag(106804);
                this.columndispositionname.MaxLength = global::Singletons.IntConstants.GetFlag(106808);
                this.columndispositionstreet1.MaxLength = global::Singletons.IntConstants.GetFlag(106812);
                this.columndispositionstreet2.MaxLength = global::Singletons.IntConstants.GetFlag(106816);
                this.columndispositioncity.MaxLength = global::Singletons.IntConstants.GetFlag(106820);
                this.columndispositionstate.MaxLength = global::Singletons.IntConstants.GetFlag(106824);
                this.columndispositionzip.MaxLength = global::Singletons.IntConstants.GetFlag(106828);
                this.columndispositionffl.MaxLength = global::Singletons.IntConstants.GetFlag(106832);
                this.columndispositiontype.MaxLength = global::Singletons.IntConstants.GetFlag(106836);
                this.columnmultiple.MaxLength = global::Singletons.IntConstants.GetFlag(106840);
                this.columnvoid.MaxLength = 1;
            }
        }
    }
}
