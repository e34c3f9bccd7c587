/*
 * Fills the vendor editor from the grid row the user clicks, filters the item table as the user
 * types, and sizes a layout column to match the grid's vertical scrollbar. Each filtering
 * keystroke updates searchText, reapplies the row filter, echoes the text in statusLabel and then
 * re-measures the layout, since filtering can show or hide the scrollbar. The form load handler
 * refreshes the status label and items, brings the items editor to the front, and wires the three
 * QuickBooks combo box handlers.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace TelvoLio.QBMappings
{
    public partial class ManageQBMappings : DevComponents.DotNetBar.OfficeForm
    {
        private void LoadVendorDetails(object sender, DataGridViewCellEventArgs e)
        {
            // Header clicks report row -1; returning here keeps selectedRowIndex a real row index,
            // so the Enabled and Visible checks below always come out true.
            if (e.RowIndex == -1)
            {
                return;
            }
            selectedRowIndex = e.RowIndex;
            vendorControl.qbComboBoxVendor.Enabled = selectedRowIndex != -1;
            // Every field is read straight from the DataTable bound to the grid, so the column
            // names used here must exist in that table.
            vendorControl.textBoxVendorName.Text = ((DataTable)mappingGrid.DataSource).Rows[e.RowIndex]["VendorCompanyName"].ToString();
            vendorControl.textBoxStreet.Text = ((DataTable)mappingGrid.DataSource).Rows[e.RowIndex]["VendorStreet"].ToString();
            vendorControl.textBoxCity.Text = ((DataTable)mappingGrid.DataSource).Rows[e.RowIndex]["VendorCity"].ToString();
            vendorControl.textBoxState.Text = ((DataTable)mappingGrid.DataSource).Rows[e.RowIndex]["VendorState"].ToString();
            vendorControl.textBoxZip.Text = ((DataTable)mappingGrid.DataSource).Rows[e.RowIndex]["VendorZip"].ToString();
            vendorControl.textBoxXFFL.Text = ((DataTable)mappingGrid.DataSource).Rows[e.RowIndex]["xRefIDVendor"].ToString();
            // Throws if vendor_id is not a number, so every grid row must carry one.
            vendorControl.vendor_id = Convert.ToInt32(((DataTable)mappingGrid.DataSource).Rows[e.RowIndex]["vendor_id"]);
            // An empty QBVendor_id (empty or DBNull) means the vendor is unlinked, so the combo box
            // is cleared instead of reading QBxRefId.
            if (!string.IsNullOrEmpty(((DataTable)mappingGrid.DataSource).Rows[e.RowIndex]["QBVendor_id"].ToString()))
            {
                vendorControl.qbComboBoxVendor.Text = ((DataTable)mappingGrid.DataSource).Rows[e.RowIndex]["QBVendorName"].ToString();
                vendorControl.qbVendor_Id = ((DataTable)mappingGrid.DataSource).Rows[e.RowIndex]["QBVendor_id"].ToString();
                // Only reached for linked vendors, and it throws if QBxRefId is not a number.
                vendorControl.xrefid = Convert.ToInt32(((DataTable)mappingGrid.DataSource).Rows[e.RowIndex]["QBxRefId"]);
            }
            else
            {
                vendorControl.qbComboBoxVendor.ClearActualText();
                vendorControl.qbComboBoxVendor.Text = string.Empty;
            }

            vendorControl.qbComboBoxVendor.Enabled = selectedRowIndex != -1;
            vendorControl.qbtextBoxMappingVendor.Visible = selectedRowIndex != -1;
        }

        private void UpdateLayoutSizes()
        {
            // The scrollbar is found among the grid's child controls; column 1 gets 18 pixels
            // while it shows and collapses to 0 when it is hidden.
            layoutPanel2.ColumnStyles[1] = mappingGrid.Controls.OfType<VScrollBar>().First().Visible
                ? new ColumnStyle(SizeType.Absolute, 18F)
                : new ColumnStyle(SizeType.Absolute, 0F);
        }

        private void HandleSearchKeyPress(object sender, KeyPressEventArgs e)
        {
            // Letters, digits and symbols grow the search, so typing "a" then "b" filters on Name
            // LIKE '%ab%'.
            if (char.IsLetterOrDigit(e.KeyChar) || char.IsSymbol(e.KeyChar))
            {
                statusLabel.Visible = true;
                searchText = searchText + e.KeyChar;
                ApplySearchFilter();
            }
            else if (e.KeyChar == (char)Keys.Escape)
            {
                // Escape clears the whole search and shows every row again.
                searchText = string.Empty;
                statusLabel.Visible = false;
                ApplySearchFilter();
            }
            else if (e.KeyChar == (char)Keys.Back)
            {
                // Backspace on empty text leaves it empty but still reapplies the filter.
                if (searchText.Length > 0)
                {
                    searchText = searchText.Remove(searchText.Length - 1, 1);
                    if (searchText.Length == 0)
                    {
                        // The status label hides once the last character is removed, matching the
                        // Escape case.
                        statusLabel.Visible = false;
                    }
                }
                ApplySearchFilter();
            }
            statusLabel.Text = searchText;
            hasTypedText = string.IsNullOrEmpty(searchText);
            UpdateLayoutSizes();
        }

        private void ApplySearchFilter()
        {
            itemTable.DefaultView.RowFilter = string.Format("Name LIKE '%{0}%'", searchText);
        }

        private void OnFormLoad(object sender, EventArgs e)
        {
            RefreshStatusLabel();
            RefreshItems(true);
            itemsControl.BringToFront();
            // Each handler is removed before it is added, so running this load handler more than
            // once still leaves a single subscription per combo box.
            itemsControl.qbComboBoxItem.SelectedIndexChanged -= new EventHandler(qbComboBoxItem_SelectedIndexChanged);
            customerControl.qbComboBoxCustomer.SelectedIndexChanged -= new EventHandler(qbComboBoxCustomer_SelectedIndexChanged);
            vendorControl.qbComboBoxVendor.SelectedIndexChanged -= new EventHandler(qbComboBoxVendor_SelectedIndexChanged);
            itemsControl.qbComboBoxItem.SelectedIndexChanged += new EventHandler(qbComboBoxItem_SelectedIndexChanged);
            customerControl.qbComboBoxCustomer.SelectedIndexChanged += new EventHandler(qbComboBoxCustomer_SelectedIndexChanged);
            vendorControl.qbComboBoxVendor.SelectedIndexChanged += new EventHandler(qbComboBoxVendor_SelectedIndexChanged);
        }
    }
}
