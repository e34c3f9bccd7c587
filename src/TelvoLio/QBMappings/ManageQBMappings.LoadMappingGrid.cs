/*
 * Loads the mapping rows from the database into mappingGrid, fills the customer control from a
 * clicked itemsGrid2 row, and narrows itemsTable by a search string typed one key at a time. Each
 * keystroke updates searchText, which drives both the item row filter and the status label, and
 * then resizes the first layout column. On form load the grid is loaded first and only then are
 * the three combo box SelectedIndexChanged handlers attached. The vendor handler reloads the grid
 * and then either reapplies the search or restores the scroll position.
 */
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar.Validator;
using System;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace TelvoLio.QBMappings
{
    /// <summary>
    /// All TelvoLio<->QuickBooks mappings are managed here.
    /// </summary>
    public partial class ManageQBMappings : OfficeForm
    {
        #region DataGridMapping cell events
        private void dataGridMapping_CellMouseClick(object sender, DataGridViewCellEventArgs e)
        {
            // Clicks on the column header row arrive with RowIndex -1 and are ignored, because
            // there is no data row to read.
            if (e.RowIndex == -1) return;
            defaultItemIndex = e.RowIndex;                  // Set the selected row
            customerControl.qbComboBoxCustomer.Enabled = false;
            customerControl.textBoxTelvoLioCustomer.Text = itemsGrid2.Rows[e.RowIndex].Cells["PartnerName"].Value.ToString();
            customerControl.textBoxStreetAddress.Text = itemsGrid2.Rows[e.RowIndex].Cells["StreetAddress"].Value.ToString();
            customerControl.textBoxCity.Text = itemsGrid2.Rows[e.RowIndex].Cells["City"].Value.ToString();
            customerControl.textBoxState.Text = itemsGrid2.Rows[e.RowIndex].Cells["StateOrProvince"].Value.ToString();
            customerControl.textBoxZip.Text = itemsGrid2.Rows[e.RowIndex].Cells["ZipCode"].Value.ToString();
            // A non-empty QB_Id marks the row as already mapped, so the combo shows its QuickBooks
            // name and the control keeps its id and cross-reference id. Otherwise the combo is
            // cleared so that no earlier row's choice stays on screen.
            if (!string.IsNullOrEmpty(itemsGrid2.Rows[e.RowIndex].Cells["QB_Id"].Value.ToString()))
            {
                customerControl.qbComboBoxCustomer.Text = itemsGrid2.Rows[e.RowIndex].Cells["QB_Name"].Value.ToString();
                customerControl.qbCustomer_Id = itemsGrid2.Rows[e.RowIndex].Cells["QB_Id"].Value.ToString();
                customerControl.xrefid = Convert.ToInt32(itemsGrid2.Rows[e.RowIndex].Cells["QB_XrefId"].Value);
            }
            else
            {
                customerControl.qbComboBoxCustomer.SelectedIndex = -1;
                customerControl.qbComboBoxCustomer.Text = string.Empty;
            }

            customerControl.qbComboBoxCustomer.Visible = true;
            customerControl.qbComboBoxCustomer.Enabled = true;
        }
        #endregion

        #region Item GRID handlers
        // Customer items search function
        private void ItemSearch(object sender, KeyPressEventArgs e)
        {
            // Letters, digits and symbols extend the search, and Escape and Backspace edit it. Any
            // other key leaves the search unchanged but still refreshes the label and column width
            // below.
            if (Char.IsLetterOrDigit(e.KeyChar) || char.IsSymbol(e.KeyChar))
            {
                statusLabel.Visible = true;
                searchText += e.KeyChar;
                ManageItemsGridView();
            }
            else if (e.KeyChar == (char)Keys.Escape)
            {
                statusLabel.Visible = false;
                searchText = string.Empty;
                ManageItemsGridView();
            }
            else if (e.KeyChar == (char)Keys.Back)
            {
                // Backspace on an empty search does nothing, which keeps Substring from receiving
                // a negative length.
                if (searchText.Length > 0)
                {
                    searchText = searchText.Substring(0, searchText.Length - 1);
                    if (searchText.Length == 0) statusLabel.Visible = false;
                }
                ManageItemsGridView();
            }

            statusLabel.Text = searchText;
            // The flag is true when the search is empty, and LoadMappingGrid reads it to decide
            // whether to refresh the status label.
            hasTypedText = string.IsNullOrEmpty(searchText);

            SizeMappingsPanel();
        }
        #endregion

        /// <summary>
        /// Size qbware mapping panel if vertical scrollbar is present.
        /// </summary>
        private void SizeMappingsPanel()
        {
            TableLayoutColumnStyleCollection styles = layoutPanel.ColumnStyles;
            int cell = 0;
            ColumnStyle nColumnStyle;
            // The first column is 300 wide while the grid's vertical scrollbar is visible and 280
            // otherwise, giving 20 extra units when the scrollbar takes space.
            if (itemsGrid2.Controls.OfType<VScrollBar>().First().Visible)
                nColumnStyle = new ColumnStyle(SizeType.Absolute, 300);
            else
                nColumnStyle = new ColumnStyle(SizeType.Absolute, 280);

            styles[cell] = nColumnStyle;
        }

        /// <summary>
        /// Filter the item grid by the search keys
        /// </summary>
        private void ManageItemsGridView()
        {
            // Single quotes are doubled for DataView expression syntax. For example, O'Neil
            // becomes Name Like '%O''Neil%', and an empty search matches every row.
            itemsTable.DefaultView.RowFilter = string.Format("Name Like '%{0}%'", (searchText ?? string.Empty).Replace("'", "''"));
        }

        private void ManageQBMappings_Load(object sender, EventArgs e)
        {
            RefreshStatusLabel();
            LoadMappingGrid();
            vendorControl.BringToFront();
            // These handlers are attached only after the first LoadMappingGrid call has run.
            vendorControl.qbComboBoxVendor.SelectedIndexChanged += new EventHandler(qbComboBoxVendor_SelectedIndexChanged);
            customerControl.qbComboBoxCustomer.SelectedIndexChanged += new EventHandler(qbComboBoxCustomer_SelectedIndexChanged);
            itemsControl.qbComboBoxItem.SelectedIndexChanged += new EventHandler(qbComboBoxItem_SelectedIndexChanged);
            mappingGrid.Focus();
        }

        /// <summary>
        /// Load the mappings into the mapping grid
        /// </summary>
        private void LoadMappingGrid()
        {
            if (hasTypedText)
            {
                RefreshStatusLabel();
            }

            // The old table is emptied before its reference is replaced by the fresh query result.
            itemTable.Clear();
            itemTable = dbConnection.Select("MAPPING_QUERY", 0, 0, "", "", "", false);
            mappingGrid.DataSource = itemTable;
            // The row filter is reset so that every newly loaded row is shown.
            itemTable.DefaultView.RowFilter = string.Empty;
            if (itemTable.Rows.Count > 0)
            {
                mappingGrid.ClearSelection();
            }

            UpdateLayoutSizes();
        }

        protected void qbComboBoxVendor_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The handler only reloads the grid when the vendor control's refreshGrid flag is set.
            if (!vendorControl.refreshGrid) return;

            LoadMappingGrid();
            if (!string.IsNullOrEmpty(searchText))
            {
                ApplySearchFilter();
            }
            else
            {
                // The reloaded grid may have fewer rows than before. Setting
                // FirstDisplayedScrollingRowIndex past the last row would throw, so the index is
                // range-checked first.
                if (selectedRowIndex < mappingGrid.Rows.Count)
                {
                    mappingGrid.FirstDisplayedScrollingRowIndex = selectedRowIndex;
                }
            }

            // The selection is cleared again so that no row appears selected after the reload and
            // scroll.
            if (itemTable.Rows.Count > 0)
            {
                mappingGrid.ClearSelection();
            }

            mappingGrid.Focus();
        }
    }
}
