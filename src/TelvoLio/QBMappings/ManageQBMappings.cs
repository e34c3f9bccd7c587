/*
 * Loads item mapping rows from the database and shows them in the items grid on a tabbed form,
 * with customer, vendor and item combo boxes that trigger reloads. LoadMappingData runs three
 * queries through dbConnection. It merges the second and third results, drops rows that repeat or
 * leave blank one key column, sorts them, and binds the new table to itemsGrid2.
 * ResetItemSelection is the shared reload path; BindSelectionEvents, ReloadCustomerData and the
 * customer combo handler each call it before working with the grid. State shared between calls
 * includes itemsTable, which each load replaces, and searchText, which decides whether a customer
 * selection scrolls the grid or calls ManageItemsGridView.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using TelvoLio.Core;
using Singletons;

namespace TelvoLio.QBMappings
{
    public partial class ManageQBMappings : OfficeForm
    {
        DBConnect dbConnection;
        /// <summary>
        /// A second connection built from a different resource string than dbConnection; none of
        /// the methods here query through it.
        /// </summary>
        DBConnect secondaryDb;
        System.Data.DataTable customerTable = new System.Data.DataTable();
        System.Data.DataTable vendorTable = new System.Data.DataTable();
        System.Data.DataTable itemsTable = new System.Data.DataTable();
        /// <summary>
        /// itemsTable is reassigned on every load, so the grid is bound to whichever instance the
        /// latest LoadMappingData produced.
        /// </summary>
        System.Data.DataTable itemTable = new System.Data.DataTable();
        System.Data.DataTable accountTable = new System.Data.DataTable();
        string lastSelection;
        int customerIndex;
        /// <summary>
        /// Row index that the customer handler scrolls itemsGrid2 to when no search text is set; it
        /// is used only if it is below the grid's row count.
        /// </summary>
        int defaultItemIndex;
        int selectedRowIndex;
        string customerFilter;
        /// <summary>
        /// When this is non-empty, a customer selection calls ManageItemsGridView instead of
        /// scrolling; RefreshStatusLabel empties it.
        /// </summary>
        string searchText;
        /// <summary>
        /// When true, every LoadMappingData call clears searchText and the status label before
        /// querying.
        /// </summary>
        bool hasTypedText;

        private System.ComponentModel.IContainer components = null;
        private DevComponents.DotNetBar.SuperTabControl mainTabControl;
        private DevComponents.DotNetBar.SuperTabControlPanel customersTabPanel;
        private DevComponents.DotNetBar.SuperTabItem customersTabItem;
        private DevComponents.DotNetBar.SuperTabItem vendorsTabItem;
        private DevComponents.DotNetBar.SuperTabControlPanel vendorsTabPanel;
        private DevComponents.DotNetBar.SuperTabItem itemsTabItem;
        private DevComponents.DotNetBar.SuperTabItem accountsTabItem;
        private QBitemsUC itemsControl;
        private DevComponents.DotNetBar.Controls.DataGridViewX itemsGrid;
        public DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanelItems;
        private DevComponents.DotNetBar.Controls.DataGridViewX itemsGrid2;
        private QBCustomerUC customerControl;
        private System.Windows.Forms.DataGridViewTextBoxColumn QbPrdName;
        private System.Windows.Forms.DataGridViewTextBoxColumn FFLPrdName;
        private System.Windows.Forms.DataGridViewTextBoxColumn QbPrdFullName;
        private System.Windows.Forms.DataGridViewTextBoxColumn QbPrdListID;
        private System.Windows.Forms.DataGridViewTextBoxColumn FFLPrdID;
        private System.Windows.Forms.DataGridViewTextBoxColumn QbPrdId;
        private System.Windows.Forms.DataGridViewTextBoxColumn QbPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn MapId;
        private DevComponents.DotNetBar.SuperTabControlPanel accountsTabPanel;
        private DevComponents.DotNetBar.Controls.DataGridViewX accountsGridView;
        private DevComponents.DotNetBar.SuperTabItem accountsTabItemControl;
        private System.Windows.Forms.DataGridViewTextBoxColumn QBTaxName;
        private System.Windows.Forms.DataGridViewTextBoxColumn FFLTaxName;
        private System.Windows.Forms.DataGridViewTextBoxColumn QBTaxFullName;
        private System.Windows.Forms.DataGridViewTextBoxColumn QbTaxListID;
        private System.Windows.Forms.DataGridViewTextBoxColumn FFLTaxID;
        private System.Windows.Forms.DataGridViewTextBoxColumn QBTaxID;
        private System.Windows.Forms.DataGridViewTextBoxColumn TaxMapId;
        private System.Windows.Forms.TableLayoutPanel itemsLayoutPanel;
        private TelvoLio.Controls.TextBoxBase itemNameBox;
        private TelvoLio.Controls.TextBoxBase itemCodeBox;
        private TelvoLio.Controls.TextBoxBase itemDescriptionBox;
        private TelvoLio.Controls.TextBoxBase itemPriceBox;
        private TelvoLio.Controls.TextBoxBase itemQuantityBox;
        private TelvoLio.Controls.TextBoxBase itemAccountBox;
        private DevComponents.DotNetBar.ButtonX saveItemButton;
        private DevComponents.DotNetBar.ButtonX clearItemButton;
        private System.Windows.Forms.TableLayoutPanel customerLayoutPanel;
        private System.Windows.Forms.DataGridViewTextBoxColumn QBVendorName;
        private System.Windows.Forms.DataGridViewTextBoxColumn FFLVendorName;
        private System.Windows.Forms.DataGridViewTextBoxColumn QBVendorFullName;
        private System.Windows.Forms.DataGridViewTextBoxColumn QbVendorListID;
        private System.Windows.Forms.DataGridViewTextBoxColumn FFLVendorID;
        private System.Windows.Forms.DataGridViewTextBoxColumn QBVendorID;
        private System.Windows.Forms.DataGridViewTextBoxColumn VendorMapId;
        private System.Windows.Forms.DataGridViewTextBoxColumn vendorColumn8;
        private System.Windows.Forms.DataGridViewTextBoxColumn vendorColumn9;
        private System.Windows.Forms.DataGridViewTextBoxColumn vendorColumn10;
        private QBVendorsUC vendorControl;
        private DevComponents.DotNetBar.Controls.DataGridViewX mappingGrid;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn QBCustomerTypeName;
        private System.Windows.Forms.DataGridViewTextBoxColumn QBFFLCustomerTypeName;
        private System.Windows.Forms.DataGridViewTextBoxColumn QBCustomerTypeFullName;
        private System.Windows.Forms.DataGridViewTextBoxColumn QbCustomerTypeListID;
        private System.Windows.Forms.DataGridViewTextBoxColumn FFLCustomerTypeId;
        private System.Windows.Forms.DataGridViewTextBoxColumn QBCustomerTypeID;
        private System.Windows.Forms.DataGridViewTextBoxColumn FFLCustomerTypeName;
        private System.Windows.Forms.DataGridViewTextBoxColumn mappingColumn9;
        private System.Windows.Forms.DataGridViewTextBoxColumn mappingColumn10;
        private System.Windows.Forms.TableLayoutPanel layoutPanel2;
        private System.Windows.Forms.TableLayoutPanel layoutPanel;
        private TelvoLio.Controls.TextBoxBase vendorNameBox;
        private TelvoLio.Controls.TextBoxBase vendorCodeBox;
        private TelvoLio.Controls.TextBoxBase vendorAddressBox;
        private TelvoLio.Controls.TextBoxBase vendorPhoneBox;
        private TelvoLio.Controls.TextBoxBase vendorEmailBox;
        private TelvoLio.Controls.TextBoxBase vendorAccountBox;
        private DevComponents.DotNetBar.ButtonX saveVendorButton;
        private DevComponents.DotNetBar.ButtonX clearVendorButton;
        private DevComponents.DotNetBar.LabelX statusLabel;

        public ManageQBMappings()
        {
            // The connections and flags are set before InitializeComponent, so they already exist
            // when the designer creates and wires the controls.
            this.dbConnection = new DBConnect(StringResources.GetString(16745));
            this.secondaryDb = new DBConnect(StringResources.GetString(22726));
            lastSelection = string.Empty;
            customerFilter = string.Empty;
            searchText = string.Empty;
            // Any nonzero constant makes the flag true.
            hasTypedText = IntConstants.GetIndex(13316) != 0;
            InitializeComponent();
        }

        private void BindSelectionEvents(object sender, EventArgs e)
        {
            // Reloads the item data before the handlers are rewired. Handlers are still detached
            // at this point, so the reload does not re-enter them. Removing with a new
            // EventHandler instance works because delegates compare equal by target and method.
            ResetItemSelection();
            // Each handler is removed before it is added. Repeated calls to this or
            // ReloadCustomerData leave one copy attached per combo box.
            customerControl.qbComboBoxCustomer.SelectedIndexChanged -= new EventHandler(this.qbComboBoxCustomer_SelectedIndexChanged);
            vendorControl.qbComboBoxVendor.SelectedIndexChanged -= new EventHandler(this.qbComboBoxVendor_SelectedIndexChanged);
            itemsControl.qbComboBoxItem.SelectedIndexChanged -= new EventHandler(this.qbComboBoxItem_SelectedIndexChanged);
            customerControl.qbComboBoxCustomer.SelectedIndexChanged += new EventHandler(this.qbComboBoxCustomer_SelectedIndexChanged);
            vendorControl.qbComboBoxVendor.SelectedIndexChanged += new EventHandler(this.qbComboBoxVendor_SelectedIndexChanged);
            itemsControl.qbComboBoxItem.SelectedIndexChanged += new EventHandler(this.qbComboBoxItem_SelectedIndexChanged);
        }

        private void UpdateGridVisibility(object sender, EventArgs e)
        {
            // Selection is cleared only when the row count exceeds a constant threshold, but the
            // grid is focused in every case.
            if (itemsTable.Rows.Count > IntConstants.GetIndex(9664))
            {
                itemsGrid2.ClearSelection();
            }
            itemsGrid2.Focus();
        }

        /// <summary>
        /// Clears the search text and resets the status label.
        /// </summary>
        private void RefreshStatusLabel()
        {
            searchText = string.Empty;
            statusLabel.Text = searchText;
            // Visibility comes from a constant flag, not from the text, so the label may stay
            // visible while empty.
            statusLabel.Visible = IntConstants.GetIndex(9668) != 0;
        }

        private void ReloadCustomerData(object sender, EventArgs e)
        {
            // searchText is emptied first, so a customer selection that fires after this reload
            // scrolls to defaultItemIndex rather than calling ManageItemsGridView.
            RefreshStatusLabel();
            ResetItemSelection();
            customerControl.Refresh();
            // Same detach-then-attach sequence as BindSelectionEvents, so one handler per combo
            // box stays attached after repeated reloads.
            customerControl.qbComboBoxCustomer.SelectedIndexChanged -= new EventHandler(this.qbComboBoxCustomer_SelectedIndexChanged);
            vendorControl.qbComboBoxVendor.SelectedIndexChanged -= new EventHandler(this.qbComboBoxVendor_SelectedIndexChanged);
            itemsControl.qbComboBoxItem.SelectedIndexChanged -= new EventHandler(this.qbComboBoxItem_SelectedIndexChanged);
            customerControl.qbComboBoxCustomer.SelectedIndexChanged += new EventHandler(this.qbComboBoxCustomer_SelectedIndexChanged);
            vendorControl.qbComboBoxVendor.SelectedIndexChanged += new EventHandler(this.qbComboBoxVendor_SelectedIndexChanged);
            itemsControl.qbComboBoxItem.SelectedIndexChanged += new EventHandler(this.qbComboBoxItem_SelectedIndexChanged);
            itemsGrid2.Focus();
        }

        private void ResetItemSelection()
        {
            // The item combo's enabled state is set from a constant flag before the data reloads.
            // RefreshItemControls runs only after LoadMappingData has replaced itemsTable.
            itemsControl.qbComboBoxItem.Enabled = IntConstants.GetIndex(9672) != 0;
            LoadMappingData();
            RefreshItemControls();
        }

        /// <summary>
        /// Loads the item mappings, removes duplicates and blank entries and binds them to the grid.
        /// </summary>
        private void LoadMappingData()
        {
            try
            {
                // Clears the rows of the table the grid is currently bound to, before any new
                // table is fetched.
                itemsTable.Clear();
                if (hasTypedText)
                {
                    RefreshStatusLabel();
                }

                string query = StringResources.GetString(36615);
                itemsTable = dbConnection.Select(query, IntConstants.GetIndex(9676), IntConstants.GetIndex(9680), "", "", "", IntConstants.GetIndex(9684) != 0);
                System.Data.DataTable keyTable = itemsTable;
                // The first query's table gets a primary key made of the two columns named by
                // resource strings; the array length and positions come from constants.
                System.Data.DataColumn[] keyColumns = new System.Data.DataColumn[IntConstants.GetIndex(9688)];
                keyColumns[IntConstants.GetIndex(9692)] = itemsTable.Columns[StringResources.GetString(37761)];
                keyColumns[IntConstants.GetIndex(9696)] = itemsTable.Columns[StringResources.GetString(37794)];
                keyTable.PrimaryKey = keyColumns;

                query = StringResources.GetString(37821);
                itemsTable = dbConnection.Select(query, IntConstants.GetIndex(9700), IntConstants.GetIndex(9704), "", "", "", IntConstants.GetIndex(9708) != 0);
                query = StringResources.GetString(39045);
                // DataTable.Merge merges rows with matching primary key values if the target has a
                // key; otherwise it appends all rows. Columns the target lacks are added.
                itemsTable.Merge(dbConnection.Select(query, IntConstants.GetIndex(9712), IntConstants.GetIndex(9716), "", "", "", IntConstants.GetIndex(9720) != 0));
                // Keeps the first row for each key value. For example, key values A, B, A across
                // the merged rows leave A, B. Rows from the second query come before the appended
                // ones, so they win over the third query's.
                itemsTable = this.RemoveDuplicateRows(itemsTable, StringResources.GetString(37761));

                for (int i = IntConstants.GetIndex(9724); i < itemsTable.Rows.Count; i += IntConstants.GetIndex(9728))
                {
                    // DBNull.ToString returns an empty string, so rows with a null key are also
                    // marked for deletion; AcceptChanges then removes every marked row from the
                    // table.
                    if (itemsTable.Rows[i][StringResources.GetString(37761)].ToString() == string.Empty)
                    {
                        itemsTable.Rows[i].Delete();
                    }
                }

                itemsTable.AcceptChanges();
                // ToTable builds a new table in the sorted order with no row filter, and that new
                // table becomes both itemsTable and the grid's data source.
                itemsTable.DefaultView.Sort = StringResources.GetString(40511);
                itemsTable.DefaultView.RowFilter = string.Empty;
                itemsTable = itemsTable.DefaultView.ToTable();
                itemsGrid2.DataSource = itemsTable;

                // Clearing the selection leaves no row highlighted after binding, but only when
                // the row count exceeds a constant threshold.
                if (itemsTable.Rows.Count > IntConstants.GetIndex(9732))
                {
                    itemsGrid2.ClearSelection();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// To remove duplicate rows based on Column Name
        /// </summary>
        public DataTable RemoveDuplicateRows(DataTable dTable, string colName)
        {
            // The Hashtable acts as a set of column values already seen. Matching rows are
            // collected and removed after the loop, because removing rows while enumerating
            // dTable.Rows would break the enumeration. The table is changed in place and the same
            // instance is returned.
            Hashtable hTable = new Hashtable();
            ArrayList duplicateList = new ArrayList();

            foreach (DataRow drow in dTable.Rows)
            {
                // Keys compare with object Equals, so string values match case-sensitively. Every
                // DBNull cell shares DBNull.Value, so all rows with a null key after the first
                // count as duplicates.
                if (hTable.Contains(drow[colName]))
                {
                    duplicateList.Add(drow);
                }
                else
                {
                    // The stored value is a placeholder; only the key is checked.
                    hTable.Add(drow[colName], string.Empty);
                }
            }

            foreach (DataRow dRow in duplicateList)
            {
                dTable.Rows.Remove(dRow);
            }

            return dTable;
        }

        protected void qbComboBoxCustomer_SelectedIndexChanged(object sender, EventArgs e)
        {
            // When the customer control's refreshGrid flag is false, the selection change is
            // ignored and no reload happens.
            if (customerControl.refreshGrid == false)
            {
                return;
            }
            ResetItemSelection();

            if (!string.IsNullOrEmpty(searchText))
            {
                ManageItemsGridView();
            }
            else
            {
                // The reload may return fewer rows than before, so the index is checked against
                // the new row count. FirstDisplayedScrollingRowIndex throws for an index past the
                // last row.
                if (defaultItemIndex < itemsGrid2.Rows.Count)
                {
                    itemsGrid2.FirstDisplayedScrollingRowIndex = defaultItemIndex;
                }
            }

            // Runs after the scroll or the search handling, so no row is left selected when the
            // grid receives focus.
            if (itemsTable.Rows.Count > IntConstants.GetIndex(9736))
            {
                itemsGrid2.ClearSelection();
            }

            itemsGrid2.Focus();
        }
    }
}
