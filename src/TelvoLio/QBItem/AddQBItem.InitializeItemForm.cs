/*
 * Sets up an item-entry form and then reacts to the item type chosen on it. InitializeItemForm
 * loads one table through itemDbConnection, builds a four-row type list for typeCombo, binds
 * modeComboBox to incomeAccountTable, and sets the form's size and panel visibility. It hands
 * OnTypeChanged to InstanceHolder006 only after typeCombo has its data source and first index.
 * OnTypeChanged clears the fields, matches the selected value against the four type values, and
 * sets the label text and four sections for that type. ShowOptions shows or hides cogAccountPanel
 * and, when showing, fills text boxes from currentRow.
 */
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using Singletons;
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace TelvoLio.QBItem
{
    public partial class AddQBItem : OfficeForm
    {
        #region Events

        private void InitializeItemForm(object sender, EventArgs e)
        {
            // The wait cursor stays until the last line of this method puts the default cursor
            // back.
            Cursor.Current = Cursors.WaitCursor;
            InstanceHolder1392.Bind(accountCombo, new EventHandler(UpdateMapButtonState));

            string sql = StringResources.GetString(48310);
            itemTable2 = itemDbConnection.Select(sql, IntConstants.GetIndex(15088), IntConstants.GetIndex(15092), "", "", "", IntConstants.GetIndex(15096) != 0);
            // The title estimate and the extra column happen only when the query returns more rows
            // than this threshold.
            if (itemTable2.Rows.Count > IntConstants.GetIndex(15100))
            {
                clearButton.Visible = IntConstants.GetIndex(15104) != 0;
                itemTable2.Columns.Add(StringResources.GetString(48682), typeof(string));
                // Accepting changes marks the fetched rows as Unchanged, so adding the column does
                // not show up as a pending edit.
                itemTable2.AcceptChanges();
                isInitialized = IntConstants.GetIndex(15108) != 0;
                estimateQBItemTitle();
            }

            string displayColumn = StringResources.GetString(48703);
            string valueColumn = StringResources.GetString(48726);
            itemTable.Columns.Add(displayColumn, typeof(string));
            itemTable.Columns.Add(valueColumn, typeof(string));

            // Each pair holds a display resource id and a value resource id. The first pair uses
            // the same id for both, so its label and value are the same text. The value ids are
            // the ones OnTypeChanged compares against.
            int[][] typeEntries =
            {
                new[] { 48743, 48743 },
                new[] { 48758, 48787 },
                new[] { 48806, 48843 },
                new[] { 48868, 48893 }
            };
            foreach (int[] entry in typeEntries)
            {
                DataRow typeRow = itemTable.NewRow();
                typeRow[displayColumn] = StringResources.GetString(entry[0]);
                typeRow[valueColumn] = StringResources.GetString(entry[1]);
                itemTable.Rows.Add(typeRow);
            }
            // All four rows are committed before the table becomes typeCombo's data source.
            itemTable.AcceptChanges();

            typeCombo.DataSource = itemTable;
            typeCombo.DisplayMember = displayColumn;
            typeCombo.ValueMember = valueColumn;
            typeCombo.SelectedIndex = IntConstants.GetIndex(15112);

            string accountDisplayField = SingletonHolder31.Invoke();
            // This flag decides which of two resource strings each of the next two calls gets.
            // ShowOptions makes the same check to pick between nameBox and descriptionBox.
            bool isDefaultField = accountDisplayField == StringResources.GetString(16791);

            modeComboBox.DataSource = incomeAccountTable;
            modeComboBox.DisplayMember = accountDisplayField;
            SingletonHolder02.Apply(modeComboBox, isDefaultField ? StringResources.GetString(47765) : StringResources.GetString(47710));
            InstanceHolder138.Apply(modeComboBox, isDefaultField ? StringResources.GetString(47903) : StringResources.GetString(47820));
            modeComboBox.ValueMember = StringResources.GetString(8811);
            modeComboBox.SelectedIndex = IntConstants.GetIndex(15116);
            InstanceHolder1393.Apply(modeComboBox, IntConstants.GetIndex(15120) != 0);

            InstanceHolder1073.Invoke(this, new Size(IntConstants.GetIndex(15124), IntConstants.GetIndex(15128)));
            cogPanel.Visible = IntConstants.GetIndex(15132) != 0;
            layoutPanel.Visible = IntConstants.GetIndex(15136) != 0;
            SingletonHolder67.Apply(typeCombo, IntConstants.GetIndex(15140) != 0);
            InstanceHolder006.Register(typeCombo, new EventHandler(OnTypeChanged));
            Cursor.Current = Cursors.Default;
        }

        private void OnTypeChanged(object sender, EventArgs e)
        {
            ClearItemFields();
            // A selection must exist here, because SelectedValue is turned into a string with no
            // null check.
            string selectedType = ((ComboBoxEx)sender).SelectedValue.ToString();
            // Worked example: choosing the second row gives the value GetString(48787), so the
            // second branch runs. A value that matches no branch leaves the fields cleared and the
            // sections as they were.
            if (selectedType == StringResources.GetString(48743))
            {
                skuLabel.Text = itemTableName;
                ShowSalesSection(IntConstants.GetIndex(15144) != 0);
                ShowPurchaseSection(IntConstants.GetIndex(15148) != 0);
                ShowInventorySection(IntConstants.GetIndex(15152) != 0);
                ShowOptions(IntConstants.GetIndex(15156) != 0);
            }
            else if (selectedType == StringResources.GetString(48787))
            {
                skuLabel.Text = itemSkuColumn;
                ShowOptions(IntConstants.GetIndex(15160) != 0);
                ShowPurchaseSection(IntConstants.GetIndex(15164) != 0);
                ShowInventorySection(IntConstants.GetIndex(15168) != 0);
                ShowSalesSection(IntConstants.GetIndex(15172) != 0);
            }
            else if (selectedType == StringResources.GetString(48843))
            {
                skuLabel.Text = itemNameColumn;
                ShowOptions(IntConstants.GetIndex(15176) != 0);
                ShowSalesSection(IntConstants.GetIndex(15180) != 0);
                ShowInventorySection(IntConstants.GetIndex(15184) != 0);
                ShowPurchaseSection(IntConstants.GetIndex(15188) != 0);
            }
            else if (selectedType == StringResources.GetString(48893))
            {
                skuLabel.Text = itemTypeColumn;
                ShowOptions(IntConstants.GetIndex(15192) != 0);
                ShowSalesSection(IntConstants.GetIndex(15196) != 0);
                ShowPurchaseSection(IntConstants.GetIndex(15200) != 0);
                ShowInventorySection(IntConstants.GetIndex(15204) != 0);
            }
        }
        #endregion

        #region Methods

        /// <summary>
        /// When show is true, currentRow must already be set, because two of its columns are read.
        /// </summary>
        private void ShowOptions(bool show)
        {
            cogAccountPanel.Visible = show;
            if (show)
            {
                if (SingletonHolder31.Invoke() == StringResources.GetString(16791))
                {
                    nameBox.Text = currentRow[StringResources.GetString(47263)].ToString();
                }
                else
                {
                    descriptionBox.Text = currentRow[StringResources.GetString(47263)].ToString();
                }
                notesTextBox.Text = currentRow[StringResources.GetString(45812)].ToString();
                // Accounts are loaded with the first type's value, whichever type is selected.
                LoadAccounts(StringResources.GetString(48743));
            }
        }
        #endregion
    }
}
