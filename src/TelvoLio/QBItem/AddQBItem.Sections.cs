using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Singletons;

namespace TelvoLio.QBItem
{
    /// <summary>
    /// The window's steps that stand in no file of the tree, written from their callers: the sections shown for each item
    /// type, the account lists, clearing the form, the item title column of the price list, and the Save button that
    /// builds the new item's row (ItemDR) and hands it to the worker that adds it to QuickBooks.
    /// </summary>
    public partial class AddQBItem
    {
        /// <summary>QuickBooks keeps at most 31 characters of an item's name.</summary>
        private const int QuickBooksNameLength = 31;

        /// <summary>Shows the window as a dialog (the FFL invoice window's call for an order line without a QuickBooks item).</summary>
        public DialogResult ShowForm()
        {
            return ShowDialog();
        }

        private void ShowSalesSection(bool show)
        {
            salesGroup.Visible = show;
        }

        private void ShowPurchaseSection(bool show)
        {
            pricingGroup.Visible = show;
        }

        private void ShowInventorySection(bool show)
        {
            vendorGroup.Visible = show;
        }

        /// <summary>Binds the account lists of the item's sections to the accounts loaded on Load.</summary>
        private void LoadAccounts(string itemType)
        {
            Bind(itemComboBox, incomeAccountTable);
            Bind(purchaseCombo, inventoryAccountTable);
            Bind(cogCombo, cogAccountTable);
            Bind(assetCombo, assetAccountTable);
        }

        private static void Bind(ComboBox combo, DataTable accounts)
        {
            combo.DataSource = accounts;
            if (accounts != null && accounts.Columns.Contains("Name"))
                combo.DisplayMember = "Name";
            if (accounts != null && accounts.Columns.Contains("ID"))
                combo.ValueMember = "ID";
            combo.SelectedIndex = -1;
        }

        /// <summary>Empties every box the item sections hold, so a new item type starts from blank fields.</summary>
        private void ClearItemFields()
        {
            foreach (Control box in new Control[] { nameBox, descriptionBox, notesTextBox, salesPriceBox, salesDescriptionBox, purchasePriceBox, costCalcBox, reorderPointBox, minQuantityBox, maxQuantityBox })
                box.Text = string.Empty;
            foreach (ComboBox combo in new ComboBox[] { itemComboBox, salesTaxCombo, purchaseCombo, cogCombo, assetCombo })
                combo.SelectedIndex = -1;
        }

        /// <summary>
        /// Fills the title column added to the price list (its last column) with the name QuickBooks would keep for each
        /// row: the row's other values joined by spaces, cut to the length QuickBooks allows.
        /// </summary>
        private void estimateQBItemTitle()
        {
            int title = itemTable2.Columns.Count - 1;
            foreach (DataRow row in itemTable2.Rows)
            {
                string text = string.Join(" ", Enumerable.Range(0, title).Select(i => Convert.ToString(row[i]).Trim()).Where(s => s.Length > 0));
                row[title] = text.Length > QuickBooksNameLength ? text.Substring(0, QuickBooksNameLength) : text;
            }
            itemTable2.AcceptChanges();
        }

        /// <summary>
        /// Save: when the required fields are there, the new item's row is built in the shape of the item list the window
        /// loaded (ItemDR, one of incomeAccountTable's rows, not yet added) and the worker adds it to QuickBooks.
        /// </summary>
        private void OnAddItemClicked(object sender, EventArgs e)
        {
            if (loadWorker.IsBusy || !ValidateInput())
                return;
            ItemDR = incomeAccountTable.NewRow();
            Set(ItemDR, "Name", nameBox.Text);
            Set(ItemDR, "Description", string.IsNullOrEmpty(descriptionBox.Text) ? salesDescriptionBox.Text : descriptionBox.Text);
            Set(ItemDR, "Type", Convert.ToString(typeCombo.SelectedValue));
            Set(ItemDR, "SalesPrice", salesPriceBox.Text);
            Set(ItemDR, "PurchaseCost", purchasePriceBox.Text);
            Set(ItemDR, "IncomeAccountRef_ListID", Convert.ToString(itemComboBox.SelectedValue));
            Set(ItemDR, "ExpenseAccountRef_ListID", Convert.ToString(purchaseCombo.SelectedValue));
            Set(ItemDR, "COGSAccountRef_ListID", Convert.ToString(cogCombo.SelectedValue));
            Set(ItemDR, "AssetAccountRef_ListID", Convert.ToString(assetCombo.SelectedValue));
            Set(ItemDR, "ReorderPoint", reorderPointBox.Text);
            InventoryItem = vendorGroup.Visible;
            loadWorker.RunWorkerAsync();
        }

        private static void Set(DataRow row, string column, string value)
        {
            if (row.Table.Columns.Contains(column) && !string.IsNullOrEmpty(value))
                row[column] = value;
        }
    }

    /// <summary>Which of a QuickBooks item's fields holds the program's SKU (the same setting the window reads through SingletonHolder31).</summary>
    internal static class ItemCategory
    {
        public static string Current
        {
            get { return SingletonHolder31.Current(); }
        }
    }
}
