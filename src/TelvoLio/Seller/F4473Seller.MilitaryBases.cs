/*
 * Handlers for the seller form's tax stamp and government fields: one saves then validates, one
 * saves, and one reloads the military base list into cboMilitaryBase. Flags and values for the
 * helper calls are read from embedded data.
 */
namespace TelvoLio.Seller {
    public partial class F4473Seller : DevComponents.DotNetBar.OfficeForm {
        private void cboTaxStampTransferType_Validating(object sender, System.ComponentModel.CancelEventArgs e) {
            // The record is saved before ValidateForm runs, so it is saved even when validation
            // fails.
            SaveRecord();
            if (!ValidateForm()) {
                App.Singletons.SingletonHolder1212.Invoke(e, App.Singletons.EmbeddedDataReader.ReadInt32(45612) != 0);
            }
        }
        private void rdoGovtEntity_CheckedChanged(object sender, System.ComponentModel.CancelEventArgs e) {
            SaveForm();
        }
        private void rdoGovtType_CheckedChanged_1() {
            // The same helper runs on cboMilitaryBase here and again after the reload, each time
            // with its own embedded flag, bracketing the reload.
            App.Singletons.SingletonHolder0462.Invoke(cboMilitaryBase, App.Singletons.EmbeddedDataReader.ReadInt32(45616) != 0);
            DataAccess db = App.Singletons.Sentinel16.Create();
            try {
                // The militaryBases field is replaced on each call and is the list then passed
                // with cboMilitaryBase.
                militaryBases = App.Singletons.DefaultHolder131.Invoke(db);
                TelvoLio.Models.MilitaryBase_Model emptyMilitaryBase = App.Singletons.NetworkHolder.Create();
                App.Singletons.InstanceHolder048.Invoke(militaryBases, App.Singletons.EmbeddedDataReader.ReadInt32(45620), emptyMilitaryBase);
                App.Singletons.DefaultHolder136.Invoke(cboMilitaryBase, militaryBases);
            }
            finally {
                // Running in finally, the close step still happens if loading or binding throws.
                if (db != null) {
                    App.Singletons.StreamCloser.Invoke(db);
                }
            }
            App.Singletons.Holder095.Invoke(cboMilitaryBase, App.Singletons.EmbeddedDataReader.ReadInt32(45624));
            App.Singletons.SingletonHolder0462.Invoke(cboMilitaryBase, App.Singletons.EmbeddedDataReader.ReadInt32(45628) != 0);
        }
    }
}
