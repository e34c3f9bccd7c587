/*
 * Copies acquisition rows into a second table, stamps each with the current form values, and
 * passes that table on; the rest of the file wires the control's UI events. LoadFirearms reads the
 * rows for acquireId, adds one row per source row to the second table, then names it and hands it
 * to a call that also gets dbConnection. The handlers toggle a filter, save the acquisition, show
 * the category fields and gate the add button.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using Singletons;

namespace TelvoLio.Acquire {
    public partial class AcquireUC : UserControl {

        private void LoadFirearms() {
            DataTable dt = SingletonHolder1342.Invoke(dataAccess, ResourceStrings.Get(39924), acquireId, EmbeddedBlob.ReadInt32(22200), "", "", "", EmbeddedBlob.ReadInt32(22204) != 0);
            DataTable dt_new = SingletonHolder1342.Invoke(dataAccess, ResourceStrings.Get(40033), EmbeddedBlob.ReadInt32(22208), EmbeddedBlob.ReadInt32(22212), "", "", "", EmbeddedBlob.ReadInt32(22216) != 0);

            // Only the key column comes from the source row, and every other column repeats the
            // same form values, so three source rows give three rows that differ only in their
            // key.
            foreach (DataRow row_org in dt.Rows) {
                DataRow row = dt_new.NewRow();
                row[ResourceStrings.Get(37281)] = Convert.ToInt32(row_org[ResourceStrings.Get(2219)]);

                row[ResourceStrings.Get(40163)] = acquisitionTypeCombo.Text.Trim();
                // A SelectedIndex of -1 would throw here once any source row exists.
                row[ResourceStrings.Get(39776)] = Convert.ToString(comboFirearms.ComboDataDT.Rows[comboFirearms.SelectedIndex][ResourceStrings.Get(39776)]);
                row[ResourceStrings.Get(17258)] = finishTextBox.Text.Trim();
                row[ResourceStrings.Get(1253)] = manufacturerBox.Text.Trim();
                row[ResourceStrings.Get(1262)] = descriptionBox.Text.Trim();
                row[ResourceStrings.Get(39740)] = dealerNameBox.Text.Trim();
                row[ResourceStrings.Get(39761)] = barrelTextBox.Text.Trim();
                row[ResourceStrings.Get(40194)] = conditionTextBox.Text.Trim();

                dt_new.Rows.Add(row);
            }


            // Marks the added rows unchanged before the table is named and passed on.
            dt_new.AcceptChanges();
            dt_new.TableName = ResourceStrings.Get(40221);
            bool rs = SingletonHolder0362.Invoke(dbConnection, dt_new, EmbeddedBlob.ReadInt32(22220) != 0);
        }

        void OnSwitchChanged(object sender, EventArgs e) {
            // Only the last string argument depends on the switch state.
            if (switchFilter.Value) {
                SingletonHolder0032.Invoke(dataAccess, DefaultHolder19.Call(), ResourceStrings.Get(32589), ResourceStrings.Get(32612));
                return;
            }

            SingletonHolder0032.Invoke(dataAccess, DefaultHolder19.Call(), ResourceStrings.Get(32589), ResourceStrings.Get(40260));
        }

        void HandleAddFirearmClick(object sender, EventArgs e) {
            SaveAcquisition();
        }

        void OnPanelVisibleChanged(object sender, EventArgs e) {
            // Settings apply only when the panel becomes visible, and only the extra-field branch
            // sets Enabled.
            if (panelDetails.Visible) {
                if (hasExtraField) {
                    categoryLabel.Visible = EmbeddedBlob.ReadInt32(22224) != 0;
                    categoryComboBox.Visible = EmbeddedBlob.ReadInt32(22228) != 0;
                    categoryComboBox.Enabled = EmbeddedBlob.ReadInt32(22232) != 0;
                    categoryComboBox.TabStop = EmbeddedBlob.ReadInt32(22236) != 0;
                } else {
                    categoryLabel.Visible = EmbeddedBlob.ReadInt32(22240) != 0;
                    categoryComboBox.Visible = EmbeddedBlob.ReadInt32(22244) != 0;
                    categoryComboBox.TabStop = EmbeddedBlob.ReadInt32(22248) != 0;
                }
            }
        }

        private void UpdateAddButtonState(object sender, EventArgs e) {
            // The empty flag (1 when empty, 0 otherwise) is compared with a stored integer, which
            // decides which state enables the button.
            buttonAddFirearm.Enabled = (string.IsNullOrEmpty(categoryComboBox.Text) ? 1 : 0) == EmbeddedBlob.ReadInt32(22252);
        }

        protected override void Dispose(bool disposing) {
            // Owned components are released only on explicit disposal.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
