/*
 * Gives store-information updates a shorter call that leaves the row's store id unchanged. The
 * single Update overload takes the new column values followed by the original values. It then
 * forwards everything to the wider Update overload, reusing the original store id where that
 * overload expects one more id argument.
 */
namespace TelvoLio.UI.storeInfoDataSetTableAdapters {
    
    
    public partial class storeinfoTableAdapter : global::System.ComponentModel.Component {
        
        /// <summary>
        /// The marking of this overload as the default Update method is what data-binding designers
        /// such as ObjectDataSource pick up. Callers pass each new value first and then every
        /// original value, with no separate new store id.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Update, true)]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        public virtual int Update(string tradename, string street1, string street2, string city, string state, string zip, string ffllicense, string pawnbroker, string sole, string manufacturer, string man_ffl, string man_tradename, string man_street1, string man_street2, string man_city, string man_state, string man_zip, global::System.Nullable<bool> man_forffl, string phone, int Original_store_id, string Original_tradename, string Original_street1, string Original_street2, string Original_city, string Original_state, string Original_zip, string Original_ffllicense, string Original_pawnbroker, string Original_sole, string Original_manufacturer, string Original_man_ffl, string Original_man_tradename, string Original_man_street1, string Original_man_street2, string Original_man_city, string Original_man_state, string Original_man_zip, global::System.Nullable<bool> Original_man_forffl, string Original_phone) {
            // Original_store_id goes in twice, once in its usual place among the original values
            // and again as the trailing argument. Because of this, the store id handed on is
            // always the one the row already had.
            return this.Update(tradename, street1, street2, city, state, zip, ffllicense, pawnbroker, sole, manufacturer, man_ffl, man_tradename, man_street1, man_street2, man_city, man_state, man_zip, man_forffl, phone, Original_store_id, Original_tradename, Original_street1, Original_street2, Original_city, Original_state, Original_zip, Original_ffllicense, Original_pawnbroker, Original_sole, Original_manufacturer, Original_man_ffl, Original_man_tradename, Original_man_street1, Original_man_street2, Original_man_city, Original_man_state, Original_man_zip, Original_man_forffl, Original_phone, Original_store_id);
        }
    }
}
