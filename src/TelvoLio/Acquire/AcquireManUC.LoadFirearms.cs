/*
 * Copies the current form values into one acquisition detail row for each master row of the
 * current record, then submits those rows through the data access layer. It also handles the add
 * button, records a new acquisition master when the mode switch flips, and shows or hides the
 * category combo and enables the add button from the form's state.
 */
using System;
using System.Data;
using System.Windows.Forms;
using TelvoLio.Controls;

namespace TelvoLio.Acquire
{
    public partial class AcquireManUC : UserControl
    {
        private void LoadFirearms()
        {
            // The master rows for recordId decide how many detail rows are built; the target table
            // is fetched only for its layout.
            System.Data.DataTable SourceTable = DataAccess.GetSchema(dataAccess, DB.acquisitions_master, recordId, 0, "", "", "", true);
            System.Data.DataTable TargetTable = DataAccess.GetSchema(dataAccess, DB.acquisitions, 0, 0, "", "", "", true);

            foreach (System.Data.DataRow AcqRow in SourceTable.Rows)
            {
                System.Data.DataRow TargetRow = TargetTable.NewRow();
                TargetRow[DB.acquisition_master_id] = (int)AcqRow[DB.id];
                // The manufacturer id comes from the combo's backing table at SelectedIndex, so a
                // selection must exist or the row lookup throws.
                TargetRow[DB.manufacturer_id] = StringExtensions.ToInt(firearmCombo.ComboDataDT.Rows[firearmCombo.SelectedIndex][DB.manufacturer_id]);
                // Every built row gets the same form values and differs only in its master id, so
                // three master rows give three otherwise identical rows.
                TargetRow[DB.caliber] = caliberBox.Text.Trim();
                TargetRow[DB.serial ] = sellerStateBox.Text.Trim();
                TargetRow[DB.model  ] = modelBox.Text.Trim();
                TargetRow[DB.mfg    ] = manufacturerBox.Text.Trim();
                TargetRow[DB.cost   ] = discountTextBox.Text.Trim();
                TargetRow[DB.notes  ] = memoTextBox.Text.Trim();
                TargetRow[DB.gun_condition] = actionComboBox2.Text.Trim();

                TargetTable.Rows.Add(TargetRow);
            }

            // The table is reset and tagged with its procedure before the execute call.
            DataAccess.Reset(TargetTable);
            DataAccess.SetDatablockValue(TargetTable, DB.Procedures.sp_delete_completed_acquisition);
            bool Success = DataAccess.AttemptExecute(connection, TargetTable, true);
        }

        private void OnAddFirearmClick(object sender, EventArgs e)
        {
            SubmitAcquisition();
        }

        private void OnModeSwitchChanged(object sender, EventArgs e)
        {
            // The two branches differ only in the last argument: "0" when the switch is on, "1"
            // when it is off.
            if (exemptSwitch.Value)
            {
                DataAccess.AddAcquisitionMaster(dataAccess, Global.ExpressFFL, "New Acquisition", "0");
                return;
            }

            DataAccess.AddAcquisitionMaster(dataAccess, Global.ExpressFFL, "New Acquisition", "1");
        }

        private void UpdateFieldStates(object sender, EventArgs e)
        {
            // When the details panel is hidden, nothing changes.
            if (detailsPanel.Visible)
            {
                if (isEditMode)
                {
                    categoryLabel.Visible = true;
                    comboSeventhFirearm.Visible = true;
                    comboSeventhFirearm.Enabled = true;
                    comboSeventhFirearm.TabStop = true;
                    return;
                }

                // Enabled is left untouched here, so it keeps whatever value it last had.
                categoryLabel.Visible = false;
                comboSeventhFirearm.Visible = false;
                comboSeventhFirearm.TabStop = false;
            }
        }

        private void UpdateAddButtonState(object sender, EventArgs e)
        {
            // Text that is empty or only whitespace keeps the add button disabled.
            buttonAddFirearm.Enabled = !string.IsNullOrWhiteSpace(comboSeventhFirearm.Text);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
    }
}
