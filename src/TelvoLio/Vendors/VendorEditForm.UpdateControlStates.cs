/*
 * Sets control states from vendor data. On closing, the selected grid row gives a vendor id, that
 * vendor's items replace the pendingTable field, and a flag in that table sets the copy menu
 * item's text and whether it is enabled. A category change turns two controls on or off.
 */
using System;
using DevComponents.DotNetBar;
using Singletons;

namespace TelvoLio.Vendors
{
    public partial class VendorEditForm : OfficeForm
    {
        private void HandleFormClosing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Get Selected Row
            var row = vendorGrid.Rows[vendorGrid.SelectedRows[ResourceReader.ReadInt32(7260)].Index];
            var vendorId = Convert.ToInt32(row.Cells[ResourceReader.ReadInt32(7264)].Value);

            // pendingTable is overwritten on every call, so any earlier contents are lost.
            pendingTable = dbConnection.GetVendorItems(vendorId, includeInactive);

            // When the flag is true, the item takes the remove wording and follows remove
            // permission, and the return skips the restore settings below.
            if (Convert.ToBoolean(pendingTable.Rows[ResourceReader.ReadInt32(7268)][StringTable.ReadInternedString(53642)]))
            {
                copyMenuItem.Text = StringTable.ReadInternedString(57942);
                copyMenuItem.Enabled = Permissions.CanRemove;
                return;
            }

            copyMenuItem.Text = StringTable.ReadInternedString(59018);
            copyMenuItem.Enabled = Permissions.CanRestore;
        }

        private void HandleGridPaint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
        }

        private void UpdateControlStates(object sender, System.EventArgs e)
        {
            // Both controls are enabled exactly when the category text differs from one fixed
            // string.
            searchLabel.Enabled = categoryComboBox.Text != StringTable.ReadInternedString(57485);
            descriptionTextBox.Enabled = categoryComboBox.Text != StringTable.ReadInternedString(57485);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on explicit disposal, and only if any were
            // created.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
