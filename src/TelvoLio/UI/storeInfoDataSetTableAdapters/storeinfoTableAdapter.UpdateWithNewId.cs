/*
 * Writes one edited store record back to the database by loading fifty positional parameters into
 * the adapter's update command and running it once. New values go in first, then the original
 * values as they were read, then a trailing store id. Required text fields are checked for null as
 * they are reached, and the first null one throws. The command's connection is opened only when
 * needed and closed afterwards only if it had been closed beforehand.
 */
namespace TelvoLio.UI.storeInfoDataSetTableAdapters {
    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    public partial class storeinfoTableAdapter : global::System.ComponentModel.Component {
        /// <summary>
        /// Returns the count reported by ExecuteNonQuery on the update command. Parameter positions
        /// are fixed: 0–18 hold the new field values, 19 holds Original_store_id, 20–48 hold the
        /// original values (nullable originals take two slots each), and 49 holds store_id. The
        /// order of assignments below must match the order of parameters in the command's
        /// collection, since every slot is reached by index rather than by name.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Update, true)]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        public virtual int Update(string tradename, string street1, string street2, string city, string state, string zip, string ffllicense, string pawnbroker, string sole, string manufacturer, string man_ffl, string man_tradename, string man_street1, string man_street2, string man_city, string man_state, string man_zip, global::System.Nullable<bool> man_forffl, string phone, int Original_store_id, string Original_tradename, string Original_street1, string Original_street2, string Original_city, string Original_state, string Original_zip, string Original_ffllicense, string Original_pawnbroker, string Original_sole, string Original_manufacturer, string Original_man_ffl, string Original_man_tradename, string Original_man_street1, string Original_man_street2, string Original_man_city, string Original_man_state, string Original_man_zip, global::System.Nullable<bool> Original_man_forffl, string Original_phone, int store_id) {
            // A null required argument throws before the command runs, but the parameter slots
            // assigned before it keep their new values. For example, a null city leaves slots 0–2
            // holding this call's tradename, street1 and street2.
            if ((tradename == null)) {
                throw new global::System.ArgumentNullException("tradename");
            }
            else {
                this.Adapter.UpdateCommand.Parameters[0].Value = ((string)(tradename));
            }
            if ((street1 == null)) {
                throw new global::System.ArgumentNullException("street1");
            }
            else {
                this.Adapter.UpdateCommand.Parameters[1].Value = ((string)(street1));
            }
            // street2 is the first optional new value; null is sent as DBNull.Value rather than
            // left as a CLR null, so the slot carries a database null.
            if ((street2 == null)) {
                this.Adapter.UpdateCommand.Parameters[2].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[2].Value = ((string)(street2));
            }
            if ((city == null)) {
                throw new global::System.ArgumentNullException("city");
            }
            else {
                this.Adapter.UpdateCommand.Parameters[3].Value = ((string)(city));
            }
            if ((state == null)) {
                throw new global::System.ArgumentNullException("state");
            }
            else {
                this.Adapter.UpdateCommand.Parameters[4].Value = ((string)(state));
            }
            if ((zip == null)) {
                throw new global::System.ArgumentNullException("zip");
            }
            else {
                this.Adapter.UpdateCommand.Parameters[5].Value = ((string)(zip));
            }
            // ffllicense, pawnbroker, sole and manufacturer are required like the address fields
            // above, even though later manufacturer details may be null.
            if ((ffllicense == null)) {
                throw new global::System.ArgumentNullException("ffllicense");
            }
            else {
                this.Adapter.UpdateCommand.Parameters[6].Value = ((string)(ffllicense));
            }
            if ((pawnbroker == null)) {
                throw new global::System.ArgumentNullException("pawnbroker");
            }
            else {
                this.Adapter.UpdateCommand.Parameters[7].Value = ((string)(pawnbroker));
            }
            if ((sole == null)) {
                throw new global::System.ArgumentNullException("sole");
            }
            else {
                this.Adapter.UpdateCommand.Parameters[8].Value = ((string)(sole));
            }
            if ((manufacturer == null)) {
                throw new global::System.ArgumentNullException("manufacturer");
            }
            else {
                this.Adapter.UpdateCommand.Parameters[9].Value = ((string)(manufacturer));
            }
            // Slots 10–16 are the manufacturer's licence, name and address, all optional, so null
            // never throws here and becomes DBNull.Value.
            if ((man_ffl == null)) {
                this.Adapter.UpdateCommand.Parameters[10].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[10].Value = ((string)(man_ffl));
            }
            if ((man_tradename == null)) {
                this.Adapter.UpdateCommand.Parameters[11].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[11].Value = ((string)(man_tradename));
            }
            if ((man_street1 == null)) {
                this.Adapter.UpdateCommand.Parameters[12].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[12].Value = ((string)(man_street1));
            }
            if ((man_street2 == null)) {
                this.Adapter.UpdateCommand.Parameters[13].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[13].Value = ((string)(man_street2));
            }
            if ((man_city == null)) {
                this.Adapter.UpdateCommand.Parameters[14].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[14].Value = ((string)(man_city));
            }
            if ((man_state == null)) {
                this.Adapter.UpdateCommand.Parameters[15].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[15].Value = ((string)(man_state));
            }
            if ((man_zip == null)) {
                this.Adapter.UpdateCommand.Parameters[16].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[16].Value = ((string)(man_zip));
            }
            // A nullable bool is tested by HasValue instead of a null check; with no value the
            // slot gets DBNull.Value, otherwise the unwrapped bool.
            if ((man_forffl.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[17].Value = ((bool)(man_forffl.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[17].Value = global::System.DBNull.Value;
            }
            // phone in slot 18 is the last new value; after it the layout switches to originals.
            if ((phone == null)) {
                this.Adapter.UpdateCommand.Parameters[18].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[18].Value = ((string)(phone));
            }
            // Original_store_id is a plain int and cannot be null, so it is stored without a
            // check.
            this.Adapter.UpdateCommand.Parameters[19].Value = ((int)(Original_store_id));
            // Required originals use one slot each and throw on null just like their new-value
            // counterparts, so a caller must pass the values exactly as first read.
            if ((Original_tradename == null)) {
                throw new global::System.ArgumentNullException("Original_tradename");
            }
            else {
                this.Adapter.UpdateCommand.Parameters[20].Value = ((string)(Original_tradename));
            }
            if ((Original_street1 == null)) {
                throw new global::System.ArgumentNullException("Original_street1");
            }
            else {
                this.Adapter.UpdateCommand.Parameters[21].Value = ((string)(Original_street1));
            }
            // Each nullable original takes a pair of slots: a flag of 1 with DBNull.Value when it
            // was null, or 0 with the value itself. For example, a null Original_street2 gives
            // slot 22 = 1 and slot 23 = DBNull, while "Suite 4" gives slot 22 = 0 and slot 23 =
            // "Suite 4".
            if ((Original_street2 == null)) {
                this.Adapter.UpdateCommand.Parameters[22].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[23].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[22].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[23].Value = ((string)(Original_street2));
            }
            // From here each required original shifts one slot further than its new-value twin,
            // because of the extra flag slot used by Original_street2. For example, city is slot 3
            // but Original_city is slot 24.
            if ((Original_city == null)) {
                throw new global::System.ArgumentNullException("Original_city");
            }
            else {
                this.Adapter.UpdateCommand.Parameters[24].Value = ((string)(Original_city));
            }
            if ((Original_state == null)) {
                throw new global::System.ArgumentNullException("Original_state");
            }
            else {
                this.Adapter.UpdateCommand.Parameters[25].Value = ((string)(Original_state));
            }
            if ((Original_zip == null)) {
                throw new global::System.ArgumentNullException("Original_zip");
            }
            else {
                this.Adapter.UpdateCommand.Parameters[26].Value = ((string)(Original_zip));
            }
            if ((Original_ffllicense == null)) {
                throw new global::System.ArgumentNullException("Original_ffllicense");
            }
            else {
                this.Adapter.UpdateCommand.Parameters[27].Value = ((string)(Original_ffllicense));
            }
            if ((Original_pawnbroker == null)) {
                throw new global::System.ArgumentNullException("Original_pawnbroker");
            }
            else {
                this.Adapter.UpdateCommand.Parameters[28].Value = ((string)(Original_pawnbroker));
            }
            if ((Original_sole == null)) {
                throw new global::System.ArgumentNullException("Original_sole");
            }
            else {
                this.Adapter.UpdateCommand.Parameters[29].Value = ((string)(Original_sole));
            }
            if ((Original_manufacturer == null)) {
                throw new global::System.ArgumentNullException("Original_manufacturer");
            }
            else {
                this.Adapter.UpdateCommand.Parameters[30].Value = ((string)(Original_manufacturer));
            }
            // The pair pattern repeats for the seven optional manufacturer originals, filling
            // slots 31–44 two at a time in the same order as the new values in slots 10–16.
            if ((Original_man_ffl == null)) {
                this.Adapter.UpdateCommand.Parameters[31].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[32].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[31].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[32].Value = ((string)(Original_man_ffl));
            }
            if ((Original_man_tradename == null)) {
                this.Adapter.UpdateCommand.Parameters[33].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[34].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[33].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[34].Value = ((string)(Original_man_tradename));
            }
            if ((Original_man_street1 == null)) {
                this.Adapter.UpdateCommand.Parameters[35].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[36].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[35].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[36].Value = ((string)(Original_man_street1));
            }
            if ((Original_man_street2 == null)) {
                this.Adapter.UpdateCommand.Parameters[37].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[38].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[37].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[38].Value = ((string)(Original_man_street2));
            }
            if ((Original_man_city == null)) {
                this.Adapter.UpdateCommand.Parameters[39].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[40].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[39].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[40].Value = ((string)(Original_man_city));
            }
            if ((Original_man_state == null)) {
                this.Adapter.UpdateCommand.Parameters[41].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[42].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[41].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[42].Value = ((string)(Original_man_state));
            }
            if ((Original_man_zip == null)) {
                this.Adapter.UpdateCommand.Parameters[43].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[44].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[43].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[44].Value = ((string)(Original_man_zip));
            }
            // The branches are written in the opposite order to the string pairs, but the meaning
            // is the same: having a value gives flag 0 plus the bool, and no value gives flag 1
            // plus DBNull.
            if ((Original_man_forffl.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[45].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[46].Value = ((bool)(Original_man_forffl.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[45].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[46].Value = global::System.DBNull.Value;
            }
            // Original_phone fills the last pair, slots 47–48, so the pairs end just before the
            // trailing store_id slot.
            if ((Original_phone == null)) {
                this.Adapter.UpdateCommand.Parameters[47].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[48].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[47].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[48].Value = ((string)(Original_phone));
            }
            // store_id is bound separately from Original_store_id in slot 19, so the two ints can
            // differ.
            this.Adapter.UpdateCommand.Parameters[49].Value = ((int)(store_id));
            // The state is captured before any Open call so the finally block can tell whether
            // this method or the caller opened the connection.
            global::System.Data.ConnectionState previousConnectionState = this.Adapter.UpdateCommand.Connection.State;
            // The check tests the Open bit with a bitwise AND rather than equality, so a
            // connection that already reports Open alongside other flags is not opened a second
            // time.
            if (((this.Adapter.UpdateCommand.Connection.State & global::System.Data.ConnectionState.Open) 
                        != global::System.Data.ConnectionState.Open)) {
                this.Adapter.UpdateCommand.Connection.Open();
            }
            int returnValue;
            // The command is executed exactly once; any exception it raises still passes through
            // the finally block before reaching the caller.
            try {
                returnValue = this.Adapter.UpdateCommand.ExecuteNonQuery();
            }
            finally {
                // The connection is closed only when it was Closed on entry. A connection the
                // caller opened stays open, so several calls can share one connection without
                // reopening it each time.
                if ((previousConnectionState == global::System.Data.ConnectionState.Closed)) {
                    this.Adapter.UpdateCommand.Connection.Close();
                }
            }
            // For an UPDATE statement ExecuteNonQuery reports the number of rows affected, so the
            // caller can compare this count against the number of rows it expected to change.
            return returnValue;
        }
    }
}
#pragma warning restore 1591
