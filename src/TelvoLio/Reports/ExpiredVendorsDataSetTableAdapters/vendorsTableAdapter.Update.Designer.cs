namespace TelvoLio.Reports.ExpiredVendorsDataSetTableAdapters {
    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    public partial class vendorsTableAdapter : global::System.ComponentModel.Component {
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Update, true)]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        public virtual int Update(string name, string street1, string street2, string city, string state, string zip, string phone, string fflnumber, System.DateTime expirationdate, System.Nullable<System.DateTime> lastverifieddate, int Original_id, string Original_name, string Original_street1, string Original_street2, string Original_city, string Original_state, string Original_zip, string Original_phone, string Original_fflnumber, System.DateTime Original_expirationdate, System.Nullable<System.DateTime> Original_lastverifieddate) {
            int returnValue = this.Update(name, street1, street2, city, state, zip, phone, fflnumber, expirationdate, lastverifieddate, Original_id, Original_name, Original_street1, Original_street2, Original_city, Original_state, Original_zip, Original_phone, Original_fflnumber, Original_expirationdate, Original_lastverifieddate, Original_id);
            return returnValue;
        }
    }
}
#pragma warning restore 1591
