/*
 * Deletes one record by loading every original column value of a row into the adapter's delete
 * command and running it, returning the count the command reports. Delete writes the parameters
 * strictly by position: the store id at slot 0, nine required strings at single slots, and ten
 * nullable columns at two slots each, giving 30 slots (0 to 29). Those positions must line up with
 * the delete command's parameter collection. Only after all parameters are set does Delete touch
 * the connection, and it leaves the connection in the open or closed state it found it in.
 */
namespace TelvoLio.UI.storeInfoDataSetTableAdapters {
    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.ComponentModel.DataObjectAttribute(true)]
    [global::System.ComponentModel.DesignerAttribute("Microsoft.VSDesigner.DataSource.Design.TableAdapterDesigner, Microsoft.VSDesigner" +
        ", Version=10.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
    public partial class storeinfoTableAdapter : global::System.ComponentModel.Component {
        /// <summary>
        /// Runs the delete command once with the given original values and returns what
        /// ExecuteNonQuery reports, which is the number of affected rows. A result of 0 means the
        /// command matched nothing; the method does not throw in that case. The parameter order
        /// here is fixed by the slot indexes below, so adding or reordering a column means
        /// renumbering every later slot.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Delete, true)]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        public virtual int Delete(int Original_store_id, string Original_tradename, string Original_street1, string Original_street2, string Original_city, string Original_state, string Original_zip, string Original_ffllicense, string Original_pawnbroker, string Original_sole, string Original_manufacturer, string Original_man_ffl, string Original_man_tradename, string Original_man_street1, string Original_man_street2, string Original_man_city, string Original_man_state, string Original_man_zip, global::System.Nullable<bool> Original_man_forffl, string Original_phone) {
            ((global::System.Data.SqlClient.SqlParameter)(this.Adapter.DeleteCommand.Parameters[0])).Value = ((int)(Original_store_id));
            // Required columns reject null with ArgumentNullException before any database work.
            // Parameters already assigned earlier in this method keep their new values in the
            // shared command.
            if ((Original_tradename == null)) {
                throw new global::System.ArgumentNullException("Original_tradename");
            }
            else {
                ((global::System.Data.SqlClient.SqlParameter)(this.Adapter.DeleteCommand.Parameters[1])).Value = ((string)(Original_tradename));
            }
            // Same required-value rule as the trade name, at slot 2.
            if ((Original_street1 == null)) {
                throw new global::System.ArgumentNullException("Original_street1");
            }
            else {
                ((global::System.Data.SqlClient.SqlParameter)(this.Adapter.DeleteCommand.Parameters[2])).Value = ((string)(Original_street1));
            }
            // Optional columns use two slots, a flag followed by the value, so the command
            // receives the null case as a separate flag. For example, street2 null gives slot 3 =
            // 1 and slot 4 = DBNull. Street2 "Suite 4" gives slot 3 = 0 and slot 4 = "Suite 4".
            if ((Original_street2 == null)) {
                ((global::System.Data.SqlClient.SqlParameter)(this.Adapter.DeleteCommand.Parameters[3])).Value = ((object)(1));
                ((global::System.Data.SqlClient.SqlParameter)(this.Adapter.DeleteCommand.Parameters[4])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.SqlClient.SqlParameter)(this.Adapter.DeleteCommand.Parameters[3])).Value = ((object)(0));
                ((global::System.Data.SqlClient.SqlParameter)(this.Adapter.DeleteCommand.Parameters[4])).Value = ((string)(Original_street2));
            }
            // City is required and goes to slot 5. Slots 3 and 4 are taken by the street2 pair.
            if ((Original_city == null)) {
                throw new global::System.ArgumentNullException("Original_city");
            }
            else {
                ((global::System.Data.SqlClient.SqlParameter)(this.Adapter.DeleteCommand.Parameters[5])).Value = ((string)(Original_city));
            }
            // Required, slot 6.
            if ((Original_state == null)) {
                throw new global::System.ArgumentNullException("Original_state");
            }
            else {
                ((global::System.Data.SqlClient.SqlParameter)(this.Adapter.DeleteCommand.Parameters[6])).Value = ((string)(Original_state));
            }
            // Required, slot 7.
            if ((Original_zip == null)) {
                throw new global::System.ArgumentNullException("Original_zip");
            }
            else {
                ((global::System.Data.SqlClient.SqlParameter)(this.Adapter.DeleteCommand.Parameters[7])).Value = ((string)(Original_zip));
            }
            // Required, slot 8.
            if ((Original_ffllicense == null)) {
                throw new global::System.ArgumentNullException("Original_ffllicense");
            }
            else {
                ((global::System.Data.SqlClient.SqlParameter)(this.Adapter.DeleteCommand.Parameters[8])).Value = ((string)(Original_ffllicense));
            }
            // Required, slot 9.
            if ((Original_pawnbroker == null)) {
                throw new global::System.ArgumentNullException("Original_pawnbroker");
            }
            else {
                ((global::System.Data.SqlClient.SqlParameter)(this.Adapter.DeleteCommand.Parameters[9])).Value = ((string)(Original_pawnbroker));
            }
            // Required, slot 10.
            if ((Original_sole == null)) {
                throw new global::System.ArgumentNullException("Original_sole");
            }
            else {
                ((global::System.Data.SqlClient.SqlParameter)(this.Adapter.DeleteCommand.Parameters[10])).Value = ((string)(Original_sole));
            }
            // Manufacturer is the last required string (slot 11). Every manufacturer-detail column
            // after it is optional and uses a flag/value pair.
            if ((Original_manufacturer == null)) {
                throw new global::System.ArgumentNullException("Original_manufacturer");
            }
            else {
                ((global::System.Data.SqlClient.SqlParameter)(this.Adapter.DeleteCommand.Parameters[11])).Value = ((string)(Original_manufacturer));
            }
            // Pair at slots 12 and 13: flag 1 with DBNull when null, flag 0 with the text
            // otherwise.
            if ((Original_man_ffl == null)) {
                ((global::System.Data.SqlClient.SqlParameter)(this.Adapter.DeleteCommand.Parameters[12])).Value = ((object)(1));
                ((global::System.Data.SqlClient.SqlParameter)(this.Adapter.DeleteCommand.Parameters[13])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.SqlClient.SqlParameter)(this.Adapter.DeleteCommand.Parameters[12])).Value = ((object)(0));
                ((global::System.Data.SqlClient.SqlParameter)(this.Adapter.DeleteCommand.Parameters[13])).Value = ((string)(Original_man_ffl));
            }
            // Pair at slots 14 and 15, following the same flag/value rule.
            if ((Original_man_tradename == null)) {
                ((global::System.Data.SqlClient.SqlParameter)(this.Adapter.DeleteCommand.Parameters[14])).Value = ((object)(1));
                ((global::System.Data.SqlClient.SqlParameter)(this.Adapter.DeleteCommand.Parameters[15])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.SqlClient.SqlParameter)(this.Adapter.DeleteCommand.Parameters[14])).Value = ((object)(0));
                ((global::System.Data.SqlClient.SqlParameter)(this.Adapter.DeleteCommand.Parameters[15])).Value = ((string)(Original_man_tradename));
            }
            // Pair at slots 16 and 17.
            if ((Original_man_street1 == null)) {
                ((global::System.Data.SqlClient.SqlParameter)(this.Adapter.DeleteCommand.Parameters[16])).Value = ((object)(1));
                ((global::System.Data.SqlClient.SqlParameter)(this.Adapter.DeleteCommand.Parameters[17])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.SqlClient.SqlParameter)(this.Adapter.DeleteCommand.Parameters[16])).Value = ((object)(0));
                ((global::System.Data.SqlClient.SqlParameter)(this.Adapter.DeleteCommand.Parameters[17])).Value = ((string)(Original_man_street1));
            }
            // Pair at slots 18 and 19.
            if ((Original_man_street2 == null)) {
                ((global::System.Data.SqlClient.SqlParameter)(this.Adapter.DeleteCommand.Parameters[18])).Value = ((object)(1));
                ((global::System.Data.SqlClient.SqlParameter)(this.Adapter.DeleteCommand.Parameters[19])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.SqlClient.SqlParameter)(this.Adapter.DeleteCommand.Parameters[18])).Value = ((object)(0));
                ((global::System.Data.SqlClient.SqlParameter)(this.Adapter.DeleteCommand.Parameters[19])).Value = ((string)(Original_man_street2));
            }
            // Pair at slots 20 and 21.
            if ((Original_man_city == null)) {
                ((global::System.Data.SqlClient.SqlParameter)(this.Adapter.DeleteCommand.Parameters[20])).Value = ((object)(1));
                ((global::System.Data.SqlClient.SqlParameter)(this.Adapter.DeleteCommand.Parameters[21])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.SqlClient.SqlParameter)(this.Adapter.DeleteCommand.Parameters[20])).Value = ((object)(0));
                ((global::System.Data.SqlClient.SqlParameter)(this.Adapter.DeleteCommand.Parameters[21])).Value = ((string)(Original_man_city));
            }
            // Pair at slots 22 and 23.
            if ((Original_man_state == null)) {
                ((global::System.Data.SqlClient.SqlParameter)(this.Adapter.DeleteCommand.Parameters[22])).Value = ((object)(1));
                ((global::System.Data.SqlClient.SqlParameter)(this.Adapter.DeleteCommand.Parameters[23])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.SqlClient.SqlParameter)(this.Adapter.DeleteCommand.Parameters[22])).Value = ((object)(0));
                ((global::System.Data.SqlClient.SqlParameter)(this.Adapter.DeleteCommand.Parameters[23])).Value = ((string)(Original_man_state));
            }
            // Pair at slots 24 and 25.
            if ((Original_man_zip == null)) {
                ((global::System.Data.SqlClient.SqlParameter)(this.Adapter.DeleteCommand.Parameters[24])).Value = ((object)(1));
                ((global::System.Data.SqlClient.SqlParameter)(this.Adapter.DeleteCommand.Parameters[25])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.SqlClient.SqlParameter)(this.Adapter.DeleteCommand.Parameters[24])).Value = ((object)(0));
                ((global::System.Data.SqlClient.SqlParameter)(this.Adapter.DeleteCommand.Parameters[25])).Value = ((string)(Original_man_zip));
            }
            // The nullable bool tests HasValue, so the branches run in the opposite order from the
            // string checks, but the flag meaning is the same. For example, true gives slot 26 = 0
            // and slot 27 = true, while no value gives slot 26 = 1 and slot 27 = DBNull.
            if ((Original_man_forffl.HasValue == true)) {
                ((global::System.Data.SqlClient.SqlParameter)(this.Adapter.DeleteCommand.Parameters[26])).Value = ((object)(0));
                ((global::System.Data.SqlClient.SqlParameter)(this.Adapter.DeleteCommand.Parameters[27])).Value = ((bool)(Original_man_forffl.Value));
            }
            else {
                ((global::System.Data.SqlClient.SqlParameter)(this.Adapter.DeleteCommand.Parameters[26])).Value = ((object)(1));
                ((global::System.Data.SqlClient.SqlParameter)(this.Adapter.DeleteCommand.Parameters[27])).Value = global::System.DBNull.Value;
            }
            // Phone fills the last pair, slots 28 and 29. The highest index used is 29, so the
            // command needs at least 30 parameters or this indexer throws.
            if ((Original_phone == null)) {
                ((global::System.Data.SqlClient.SqlParameter)(this.Adapter.DeleteCommand.Parameters[28])).Value = ((object)(1));
                ((global::System.Data.SqlClient.SqlParameter)(this.Adapter.DeleteCommand.Parameters[29])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.SqlClient.SqlParameter)(this.Adapter.DeleteCommand.Parameters[28])).Value = ((object)(0));
                ((global::System.Data.SqlClient.SqlParameter)(this.Adapter.DeleteCommand.Parameters[29])).Value = ((string)(Original_phone));
            }
            // The state is captured before any change so the finally block can restore it. A
            // caller that opened the connection itself, for example to run several commands, keeps
            // it open afterwards.
            global::System.Data.ConnectionState previousConnectionState = this.Adapter.DeleteCommand.Connection.State;
            // Open is tested as a bit flag, so any state that includes Open skips the Open call.
            // This avoids the exception that opening an already open connection raises.
            if (((this.Adapter.DeleteCommand.Connection.State & global::System.Data.ConnectionState.Open) 
                        != global::System.Data.ConnectionState.Open)) {
                this.Adapter.DeleteCommand.Connection.Open();
            }
            // Declared outside the try so the value set inside it can be returned after the
            // finally block runs.
            int returnValue;
            try {
                // If execution throws, the exception propagates to the caller after the finally
                // block has run, and nothing is returned.
                returnValue = this.Adapter.DeleteCommand.ExecuteNonQuery();
            }
            finally {
                // The connection is closed only if it was Closed on entry, so this method undoes
                // only its own Open. When the caller supplied an open connection, it stays open
                // even when the command fails.
                if ((previousConnectionState == global::System.Data.ConnectionState.Closed)) {
                    this.Adapter.DeleteCommand.Connection.Close();
                }
            }
            // Passed straight from ExecuteNonQuery with no check, so interpreting 0 or more than 1
            // is left to the caller.
            return returnValue;
        }
    }
}
