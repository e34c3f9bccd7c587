using Singletons;

namespace TelvoLio.UI.storeInfoDataSetTableAdapters {
    
    
    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    public partial class storeinfoTableAdapter : global::System.ComponentModel.Component {
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        private void InitAdapter() {
            this.dataAdapter = new global::System.Data.SqlClient.SqlDataAdapter();
            global::System.Data.Common.DataTableMapping tableMapping = new global::System.Data.Common.DataTableMapping();
            tableMapping.SourceTable = StringResources.GetString(136307);
            tableMapping.DataSetTable = StringResources.GetString(135146);
            tableMapping.ColumnMappings.Add(StringResources.GetString(140519), StringResources.GetString(140519));
            tableMapping.ColumnMappings.Add(StringResources.GetString(8336), StringResources.GetString(8336));
            tableMapping.ColumnMappings.Add(StringResources.GetString(11660), StringResources.GetString(11660));
            tableMapping.ColumnMappings.Add(StringResources.GetString(11645), StringResources.GetString(11645));
            tableMapping.ColumnMappings.Add(StringResources.GetString(11692), StringResources.GetString(11692));
            tableMapping.ColumnMappings.Add(StringResources.GetString(11701), StringResources.GetString(11701));
            tableMapping.ColumnMappings.Add(StringResources.GetString(11712), StringResources.GetString(11712));
            tableMapping.ColumnMappings.Add(StringResources.GetString(11928), StringResources.GetString(11928));
            tableMapping.ColumnMappings.Add(StringResources.GetString(140536), StringResources.GetString(140536));
            tableMapping.ColumnMappings.Add(StringResources.GetString(123707), StringResources.GetString(123707));
            tableMapping.ColumnMappings.Add(StringResources.GetString(11050), StringResources.GetString(11050));
            tableMapping.ColumnMappings.Add(StringResources.GetString(140557), StringResources.GetString(140557));
            tableMapping.ColumnMappings.Add(StringResources.GetString(140572), StringResources.GetString(140572));
            tableMapping.ColumnMappings.Add(StringResources.GetString(98910), StringResources.GetString(98910));
            tableMapping.ColumnMappings.Add(StringResources.GetString(98933), StringResources.GetString(98933));
            tableMapping.ColumnMappings.Add(StringResources.GetString(98956), StringResources.GetString(98956));
            tableMapping.ColumnMappings.Add(StringResources.GetString(98973), StringResources.GetString(98973));
            tableMapping.ColumnMappings.Add(StringResources.GetString(98992), StringResources.GetString(98992));
            tableMapping.ColumnMappings.Add(StringResources.GetString(140599), StringResources.GetString(140599));
            tableMapping.ColumnMappings.Add(StringResources.GetString(50675), StringResources.GetString(50675));
            this.dataAdapter.TableMappings.Add(tableMapping);

            this.dataAdapter.DeleteCommand = new global::System.Data.SqlClient.SqlCommand();
            this.dataAdapter.DeleteCommand.Connection = this.Connection;
            this.dataAdapter.DeleteCommand.CommandText = StringResources.GetString(140620);
            this.dataAdapter.DeleteCommand.CommandType = (global::System.Data.CommandType)IntConstants.GetFlag(18716);
            AddParameter(this.dataAdapter.DeleteCommand, 143248, 140519, 18720);
            AddParameter(this.dataAdapter.DeleteCommand, 143285, 8336, 18748);
            AddParameter(this.dataAdapter.DeleteCommand, 143324, 11660, 18776);
            AddParameter(this.dataAdapter.DeleteCommand, 143359, 11645, 18804);
            AddParameter(this.dataAdapter.DeleteCommand, 143390, 11645, 18832);
            AddParameter(this.dataAdapter.DeleteCommand, 143425, 11692, 18860);
            AddParameter(this.dataAdapter.DeleteCommand, 143454, 11701, 18888);
            AddParameter(this.dataAdapter.DeleteCommand, 143485, 11712, 18916);
            AddParameter(this.dataAdapter.DeleteCommand, 143512, 11928, 18944);
            AddParameter(this.dataAdapter.DeleteCommand, 143553, 140536, 18972);
            AddParameter(this.dataAdapter.DeleteCommand, 143594, 123707, 19000);
            AddParameter(this.dataAdapter.DeleteCommand, 143623, 11050, 19028);
            AddParameter(this.dataAdapter.DeleteCommand, 143668, 140557, 19056);
            AddParameter(this.dataAdapter.DeleteCommand, 143699, 140557, 19084);
            AddParameter(this.dataAdapter.DeleteCommand, 143734, 140572, 19112);
            AddParameter(this.dataAdapter.DeleteCommand, 143777, 140572, 19140);
            AddParameter(this.dataAdapter.DeleteCommand, 143824, 98910, 19168);
            AddParameter(this.dataAdapter.DeleteCommand, 143863, 98910, 19196);
            AddParameter(this.dataAdapter.DeleteCommand, 143906, 98933, 19224);
            AddParameter(this.dataAdapter.DeleteCommand, 143945, 98933, 19252);
            AddParameter(this.dataAdapter.DeleteCommand, 143988, 98956, 19280);
            AddParameter(this.dataAdapter.DeleteCommand, 144021, 98956, 19308);
            AddParameter(this.dataAdapter.DeleteCommand, 144058, 98973, 19336);
            AddParameter(this.dataAdapter.DeleteCommand, 144093, 98973, 19364);
            AddParameter(this.dataAdapter.DeleteCommand, 144132, 98992, 19392);
            AddParameter(this.dataAdapter.DeleteCommand, 144163, 98992, 19420);
            AddParameter(this.dataAdapter.DeleteCommand, 144198, 140599, 19448);
            AddParameter(this.dataAdapter.DeleteCommand, 144235, 140599, 19476);
            AddParameter(this.dataAdapter.DeleteCommand, 144276, 50675, 19504);
            AddParameter(this.dataAdapter.DeleteCommand, 144303, 50675, 19532);

            this.dataAdapter.InsertCommand = new global::System.Data.SqlClient.SqlCommand();
            this.dataAdapter.InsertCommand.Connection = this.Connection;
            this.dataAdapter.InsertCommand.CommandText = StringResources.GetString(144334);
            this.dataAdapter.InsertCommand.CommandType = (global::System.Data.CommandType)IntConstants.GetFlag(19560);
            AddParameter(this.dataAdapter.InsertCommand, 145792, 8336, 19564);
            AddParameter(this.dataAdapter.InsertCommand, 145813, 11660, 19592);
            AddParameter(this.dataAdapter.InsertCommand, 145830, 11645, 19620);
            AddParameter(this.dataAdapter.InsertCommand, 140338, 11692, 19648);
            AddParameter(this.dataAdapter.InsertCommand, 140349, 11701, 19676);
            AddParameter(this.dataAdapter.InsertCommand, 145847, 11712, 19704);
            AddParameter(this.dataAdapter.InsertCommand, 145856, 11928, 19732);
            AddParameter(this.dataAdapter.InsertCommand, 145879, 140536, 19760);
            AddParameter(this.dataAdapter.InsertCommand, 145902, 123707, 19788);
            AddParameter(this.dataAdapter.InsertCommand, 145913, 11050, 19816);
            AddParameter(this.dataAdapter.InsertCommand, 145940, 140557, 19844);
            AddParameter(this.dataAdapter.InsertCommand, 145957, 140572, 19872);
            AddParameter(this.dataAdapter.InsertCommand, 145986, 98910, 19900);
            AddParameter(this.dataAdapter.InsertCommand, 146011, 98933, 19928);
            AddParameter(this.dataAdapter.InsertCommand, 146036, 98956, 19956);
            AddParameter(this.dataAdapter.InsertCommand, 146055, 98973, 19984);
            AddParameter(this.dataAdapter.InsertCommand, 146076, 98992, 20012);
            AddParameter(this.dataAdapter.InsertCommand, 146093, 140599, 20040);
            AddParameter(this.dataAdapter.InsertCommand, 146116, 50675, 20068);

            this.dataAdapter.UpdateCommand = new global::System.Data.SqlClient.SqlCommand();
            this.dataAdapter.UpdateCommand.Connection = this.Connection;
            this.dataAdapter.UpdateCommand.CommandText = StringResources.GetString(146129);
            this.dataAdapter.UpdateCommand.CommandType = (global::System.Data.CommandType)IntConstants.GetFlag(20096);
            AddParameter(this.dataAdapter.UpdateCommand, 145792, 8336, 20100);
            AddParameter(this.dataAdapter.UpdateCommand, 145813, 11660, 20128);
            AddParameter(this.dataAdapter.UpdateCommand, 145830, 11645, 20156);
            AddParameter(this.dataAdapter.UpdateCommand, 140338, 11692, 20184);
            AddParameter(this.dataAdapter.UpdateCommand, 140349, 11701, 20212);
            AddParameter(this.dataAdapter.UpdateCommand, 145847, 11712, 20240);
            AddParameter(this.dataAdapter.UpdateCommand, 145856, 11928, 20268);
            AddParameter(this.dataAdapter.UpdateCommand, 145879, 140536, 20296);
            AddParameter(this.dataAdapter.UpdateCommand, 145902, 123707, 20324);
            AddParameter(this.dataAdapter.UpdateCommand, 145913, 11050, 20352);
            AddParameter(this.dataAdapter.UpdateCommand, 145940, 140557, 20380);
            AddParameter(this.dataAdapter.UpdateCommand, 145957, 140572, 20408);
            AddParameter(this.dataAdapter.UpdateCommand, 145986, 98910, 20436);
            AddParameter(this.dataAdapter.UpdateCommand, 146011, 98933, 20464);
            AddParameter(this.dataAdapter.UpdateCommand, 146036, 98956, 20492);
            AddParameter(this.dataAdapter.UpdateCommand, 146055, 98973, 20520);
            AddParameter(this.dataAdapter.UpdateCommand, 146076, 98992, 20548);
            AddParameter(this.dataAdapter.UpdateCommand, 146093, 140599, 20576);
            AddParameter(this.dataAdapter.UpdateCommand, 146116, 50675, 20604);
            AddParameter(this.dataAdapter.UpdateCommand, 143248, 140519, 20632);
            AddParameter(this.dataAdapter.UpdateCommand, 143285, 8336, 20660);
            AddParameter(this.dataAdapter.UpdateCommand, 143324, 11660, 20688);
            AddParameter(this.dataAdapter.UpdateCommand, 143359, 11645, 20716);
            AddParameter(this.dataAdapter.UpdateCommand, 143390, 11645, 20744);
            AddParameter(this.dataAdapter.UpdateCommand, 143425, 11692, 20772);
            AddParameter(this.dataAdapter.UpdateCommand, 143454, 11701, 20800);
            AddParameter(this.dataAdapter.UpdateCommand, 143485, 11712, 20828);
            AddParameter(this.dataAdapter.UpdateCommand, 143512, 11928, 20856);
            AddParameter(this.dataAdapter.UpdateCommand, 143553, 140536, 20884);
            AddParameter(this.dataAdapter.UpdateCommand, 143594, 123707, 20912);
            AddParameter(this.dataAdapter.UpdateCommand, 143623, 11050, 20940);
            AddParameter(this.dataAdapter.UpdateCommand, 143668, 140557, 20968);
            AddParameter(this.dataAdapter.UpdateCommand, 143699, 140557, 20996);
            AddParameter(this.dataAdapter.UpdateCommand, 143734, 140572, 21024);
            AddParameter(this.dataAdapter.UpdateCommand, 143777, 140572, 21052);
            AddParameter(this.dataAdapter.UpdateCommand, 143824, 98910, 21080);
            AddParameter(this.dataAdapter.UpdateCommand, 143863, 98910, 21108);
            AddParameter(this.dataAdapter.UpdateCommand, 143906, 98933, 21136);
            AddParameter(this.dataAdapter.UpdateCommand, 143945, 98933, 21164);
            AddParameter(this.dataAdapter.UpdateCommand, 143988, 98956, 21192);
            AddParameter(this.dataAdapter.UpdateCommand, 144021, 98956, 21220);
            AddParameter(this.dataAdapter.UpdateCommand, 144058, 98973, 21248);
            AddParameter(this.dataAdapter.UpdateCommand, 144093, 98973, 21276);
            AddParameter(this.dataAdapter.UpdateCommand, 144132, 98992, 21304);
            AddParameter(this.dataAdapter.UpdateCommand, 144163, 98992, 21332);
            AddParameter(this.dataAdapter.UpdateCommand, 144198, 140599, 21360);
            AddParameter(this.dataAdapter.UpdateCommand, 144235, 140599, 21388);
            AddParameter(this.dataAdapter.UpdateCommand, 144276, 50675, 21416);
            AddParameter(this.dataAdapter.UpdateCommand, 144303, 50675, 21444);
            AddParameter(this.dataAdapter.UpdateCommand, 150169, 140519, 21472);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private static void AddParameter(global::System.Data.SqlClient.SqlCommand command, int nameKey, int sourceColumnKey, int firstFlag) {
            command.Parameters.Add(new global::System.Data.SqlClient.SqlParameter(
                StringResources.GetString(nameKey),
                (global::System.Data.SqlDbType)IntConstants.GetFlag(firstFlag),
                IntConstants.GetFlag(firstFlag + 4),
                (global::System.Data.ParameterDirection)IntConstants.GetFlag(firstFlag + 8),
                (byte)IntConstants.GetFlag(firstFlag + 12),
                (byte)IntConstants.GetFlag(firstFlag + 16),
                StringResources.GetString(sourceColumnKey),
                (global::System.Data.DataRowVersion)IntConstants.GetFlag(firstFlag + 20),
                IntConstants.GetFlag(firstFlag + 24) != 0,
                null, "", "", ""));
        }
    }
}
