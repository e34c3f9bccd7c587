/*
 * Loads one supplier's record into the edit fields, warns through desktop alerts when the supplier
 * is on hold or lacks a valid DIA number, and switches a supplier between active and inactive from
 * the grid's context menu. A right-click on a grid cell selects that row and enables the menu
 * items. The save handler then reads that row's id and name and picks the new status from the menu
 * item's text. Form load switches to edit mode and loads the selected row. alertCount is raised
 * before each alert is shown.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using TelvoLio;
using TelvoLio.Controls;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;

namespace TelvoLio.Vendors
{
    public partial class VendorEditForm : OfficeForm
    {
        private void LoadVendor(int id)
        {
            // Only the first row of the returned table is read, so an empty table makes Rows[0]
            // throw; from OnFormLoad, the empty catch swallows that.
            pendingTable = VendorDB.GetVendorById(dbConnection, id, includeInactive);
            contactBox.Text = pendingTable.Rows[0]["VendorName"].ToString() ?? string.Empty;
            contactTextBox.Text = pendingTable.Rows[0]["VendorEmail"].ToString() ?? string.Empty;
            addressTextBox.Text = pendingTable.Rows[0]["VendorAddr1"].ToString() ?? string.Empty;
            // VendorAddr2 fills the description box only for the Firearms category; otherwise the
            // box is disabled and keeps its current text.
            if (pendingTable.Rows[0]["Category"].ToString() == "Firearms")
            {
                descriptionTextBox.Text = pendingTable.Rows[0]["VendorAddr2"].ToString() ?? string.Empty;
            }
            else
            {
                descriptionTextBox.Enabled = false;
            }
            cityBox.Text = pendingTable.Rows[0]["VendorCity"].ToString() ?? string.Empty;
            categoryComboBox.Text = pendingTable.Rows[0]["Category"].ToString() ?? string.Empty;
            codeTextBox.Text = pendingTable.Rows[0]["AcctNo"].ToString() ?? string.Empty;
            fflNumberBox.Text = pendingTable.Rows[0]["VendorDiaNum"].ToString() ?? string.Empty;
            addressBox.Text = pendingTable.Rows[0]["VendorZIP"].ToString() ?? string.Empty;

            // Unlike ModDate below, this conversion is not wrapped, so a value that cannot convert
            // ends the load here.
            expirationDateInput.Value = Convert.ToDateTime(pendingTable.Rows[0]["DiaExpDate"]);

            try
            {
                // If ModDate cannot convert, the picker keeps its previous value.
                effectiveDateInput.Value = Convert.ToDateTime(pendingTable.Rows[0]["ModDate"]);
            }
            catch { }

            // For a supplier on hold, the box is tinted and the method returns before the premium
            // check and before the colour reset below, so the tint stays.
            if (VendorDB.IsVendorOnHold(dbConnection, Convert.ToInt32(pendingTable.Rows[0]["VendorID"]), includeInactive))
            {
                isBusy = true;
                fflNumberBox.BackColor = Color.MistyRose;
                fflNumberBox.Focus();
                actionButton.Focus();
                string message = "This supplier is on hold.";
                alertCount += 1;
                Alert.Show(Alert.Create(message, alertCount, 3, 0, eDesktopAlertColor.Orange, eAlertPosition.BottomLeft));
                return;
            }

            // With premium features on, an invalid DIA number shows an alert and returns, skipping
            // the colour reset.
            if (LicenseInfo.PremiumFeatures)
            {
                if (!IsFflNumberValid(fflNumberBox.Text))
                {
                    string message = "A supplier has to be assigned a DIA number to be added to your database.";
                    alertCount += 1;
                    Alert.Show(Alert.Create(message, alertCount, 3, 0, eDesktopAlertColor.Orange, eAlertPosition.BottomLeft));
                    return;
                }
            }

            // Reached only when neither check returned early.
            fflNumberBox.BackColor = SystemColors.Window;
            fflNumberBox.Focus();
        }

        private void OnSaveClick(object sender, EventArgs e)
        {
            // Cells[0] holds the id and Cells[1] the name of the first selected row.
            int vendorId = Convert.ToInt32(vendorGrid.Rows[vendorGrid.SelectedRows[0].Index].Cells[0].Value);
            string vendorName = string.Empty;
            try
            {
                vendorName = vendorGrid.Rows[vendorGrid.SelectedRows[0].Index].Cells[1].Value.ToString();
            }
            catch (Exception)
            {
                // If the name cannot be read, the handler leaves without changing any status.
                return;
            }

            // The text "Deactivate" sets status 0, and any other text sets 1. An alert appears
            // only when SetVendorStatus returns true.
            if (copyMenuItem.Text == "Deactivate")
            {
                if (VendorDB.SetVendorStatus(dbConnection, vendorId, 0))
                {
                    alertCount += 1;
                    Alert.Show(Alert.Create(string.Concat("Supplier ", vendorName, " deactivated."), alertCount, 3, 0, eDesktopAlertColor.Green, eAlertPosition.BottomLeft));
                }
            }
            else if (VendorDB.SetVendorStatus(dbConnection, vendorId, 1))
            {
                alertCount += 1;
                Alert.Show(Alert.Create(string.Concat("Supplier ", vendorName, " activated."), alertCount, 3, 0, eDesktopAlertColor.Green, eAlertPosition.BottomLeft));
            }

            // The inputs and grid are reset whether or not the status change succeeded.
            ClearInputs();
            ResetGridCells();
            contactBox.Focus();
        }

        private void OnGridMouseDown(object sender, MouseEventArgs e)
        {
            // Only right-clicks matter. On a cell, that row becomes the sole selection for
            // OnSaveClick to read; elsewhere, both menu items are disabled.
            if (e.Button == MouseButtons.Right)
            {
                var hitTest = vendorGrid.HitTest(e.X, e.Y);

                if (hitTest.Type == DataGridViewHitTestType.Cell)
                {
                    vendorGrid.ClearSelection();
                    vendorGrid.Rows[hitTest.RowIndex].Selected = true;
                    copyMenuItem.Enabled = true;
                    editMenuItem.Enabled = true;
                    return;
                }
                copyMenuItem.Enabled = false;
                editMenuItem.Enabled = false;
            }
        }

        private void OnFormLoad(object sender, EventArgs e)
        {
            // Mode is set before the try, so it stays "Edit" even when loading fails silently.
            Mode = "Edit";
            try
            {
                ClearInputs();
                update_id = Convert.ToInt32(vendorGrid.Rows[vendorGrid.SelectedRows[0].Index].Cells[0].Value);
                LoadVendor(update_id);
                contactBox.Focus();
            }
            catch { }
        }

        private void OnNewClick(object sender, EventArgs e)
        {
            ClearInputs();
            // Mode becomes "New" after the inputs are cleared.
            Mode = "New";
        }

        private void OnCloseClick(object sender, EventArgs e)
        {
            UtilityHelper.CloseForm(this);
        }
    }
}
