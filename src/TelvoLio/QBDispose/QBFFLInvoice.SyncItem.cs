/*
 * Matches invoice lines to rows of LineItemsTable, lets the user add or edit items through an
 * AddQBItem dialog, groups invoice rows that share an InvoiceRefNumber, and sets up the grid's
 * combo-box editors. SyncItem and HandleAddItem both finish by calling WriteInvoiceRow at
 * currentRowIndex, so that field must point at the grid row being filled before either is called.
 * UpdateItemRow replaces LineItemsTable with a freshly queried table, which later lookups then
 * search. BuildInvoiceData keeps each group in tableCache under the keys "0", "1", and so on, and
 * returns the groups together in one DataSet.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using TelvoLio.QBItem;
using System.Data.CData.QuickBooks;

namespace TelvoLio.QBDispose
{
    public partial class QBFFLInvoice : OfficeForm
    {
        /// <summary>
        /// A stored item id for itemName is looked up first. If one exists, rows are matched by
        /// ItemID; otherwise they are matched by the column named in the cmbitemName preference.
        /// Only the first match is written and saved as the mapping. With no match it returns false
        /// and leaves the grid row untouched.
        /// </summary>
        private bool SyncItem(string itemName, string remark)
        {
            var result = false;
            DataRow[] rowArray;
            var itemId = QBTools.GetItemIdArray(dbConnection, itemName);
            if (!string.IsNullOrEmpty(itemId))
            {
                rowArray = LineItemsTable.Select("ItemID = " + itemId);
            }
            else
            {
                // Single quotes are doubled for the filter expression, so the name Men's Shirt
                // becomes 'Men''s Shirt'.
                rowArray = LineItemsTable.Select(string.Format("{0} = '{1}'", PublicDefine.user_Preferences.cmbitemName, itemName.Replace("'", "''")));
            }

            if (rowArray.Length != 0)
            {
                // The name saved with the mapping comes from QBName when that preference is
                // chosen, and from FullName otherwise.
                var str = PublicDefine.user_Preferences.cmbitemName == "QBName"
                    ? Convert.ToString(rowArray[0]["QBName"])
                    : Convert.ToString(rowArray[0]["FullName"]);
                WriteInvoiceRow(currentRowIndex, rowArray[0], remark);
                QBTools.SaveItemMapping(dbConnection, itemName, Convert.ToString(rowArray[0]["ItemID"]), str);
                result = true;
            }
            return result;
        }

        /// <summary>
        /// Shows the AddQBItem dialog for a line that has no item. Quitting the dialog stops
        /// invoice generation and closes this form. A mapping to an existing item writes that
        /// item's LineItemsTable row; otherwise the dialog's new ItemDR is written. In both write
        /// cases the remark is dr's Remark3.
        /// </summary>
        private void HandleAddItem(DataRow dr)
        {
            var qbClass = new AddQBItem(dr);
            try
            {
                var result = qbClass.ShowForm();
                if (qbClass.quit)
                {
                    genInvoice = false;
                    addItemQuit = true;
                    Close();
                }
                else if (qbClass.Mapped)
                {
                    // Index 0 assumes that the mapped qbItemID exists in LineItemsTable.
                    var dataRowArray = LineItemsTable.Select("ItemID = " + qbClass.qbItemID);
                    WriteInvoiceRow(currentRowIndex, dataRowArray[0], Convert.ToString(dr["Remark3"]));
                }
                else
                {
                    WriteInvoiceRow(currentRowIndex, qbClass.ItemDR, Convert.ToString(dr["Remark3"]));
                }

            }
            finally
            {
                if (qbClass != null)
                {
                    qbClass.Dispose();
                }
            }
        }

        private void UpdateItemRow(DataRow dr)
        {
            var qbClass = new AddQBItem(dr);
            try
            {
                var result = qbClass.ShowForm();
                // The table is reloaded after the dialog closes so that edits made there are
                // picked up. RecalculateLines then works from the item's SKU at the current row.
                LineItemsTable.Clear();
                LineItemsTable = connection.GetDataTable("Select * from QBClass where RecordType = " + PublicDefine.user_Preferences.cmbitemName, 0, 0, "", "", "", false);
                RecalculateLines(currentRowIndex, qbClass.qbItemSku);
            }
            finally
            {
                if (qbClass != null)
                {
                    qbClass.Dispose();
                }
            }
        }

        /// <summary>
        /// Rows with equal InvoiceRefNumber go into one table. For example, refs A, B, A with
        /// Remark3 r1, r2, r3 produce table 0 holding both A rows with Remark3 "r1/r3", and table 1
        /// holding B.
        /// </summary>
        private DataSet BuildInvoiceData()
        {
            DataSet qbfflordersInvoice = new DataSet();
            var num = 0;
            foreach (DataRow drOrder in invoiceTable.Rows)
            {
                if (num == 0)
                {
                    tableCache[num.ToString()] = invoiceTable.Clone();
                    tableCache[num.ToString()].ImportRow(drOrder);
                    tableCache[num.ToString()].AcceptChanges();
                    qbfflordersInvoice.Tables.Add(tableCache[num.ToString()]);
                    qbfflordersInvoice.AcceptChanges();
                    num += 1;
                    continue;
                }

                var flag = false;
                // Every existing group is checked, and a matching row is imported into each group
                // it matches.
                for (var index = 0; index < num; index++)
                {
                    var flag1 = false;
                    try
                    {
                        foreach (DataRow current in tableCache[index.ToString()].Rows)
                        {
                            if (Convert.ToString(drOrder["InvoiceRefNumber"]) == Convert.ToString(current["InvoiceRefNumber"]))
                            {
                                flag1 = true;
                                break;
                            }
                        }
                    }
                    catch
                    {
                    }

                    if (flag1)
                    {
                        tableCache[index.ToString()].ImportRow(drOrder);
                        // The first row of the group collects the merged row's Remark3, joined
                        // with "/".
                        tableCache[index.ToString()].Rows[0]["Remark3"] = string.Format("{0}/{1}",
                            Convert.ToString(tableCache[index.ToString()].Rows[0]["Remark3"]),
                            Convert.ToString(drOrder["Remark3"]));
                        tableCache[index.ToString()].AcceptChanges();
                        flag = true;
                    }
                }

                // When no group holds this ref, a new group is started under key num.
                if (!flag)
                {
                    tableCache[num.ToString()] = invoiceTable.Clone();
                    tableCache[num.ToString()].ImportRow(drOrder);
                    tableCache[num.ToString()].AcceptChanges();
                    qbfflordersInvoice.Tables.Add(tableCache[num.ToString()]);
                    qbfflordersInvoice.AcceptChanges();
                    num += 1;
                }
            }

            return qbfflordersInvoice;
        }


        /// <summary>
        /// Editors named "MPN" get OnComboSelectionChanged, and all others get
        /// LoadDetailsFromCombo. In both cases the handler is attached to both the drop-down
        /// closing and the index changing.
        /// </summary>
        private void OnEditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            var comboBoxExEditingControl = e.Control as DataGridViewComboBoxExEditingControl;
            if (comboBoxExEditingControl == null)
            {
                return;
            }

            if (comboBoxExEditingControl.Name == "MPN")
            {
                comboBoxExEditingControl.DropDownClosed += OnComboSelectionChanged;
                comboBoxExEditingControl.SelectedIndexChanged += OnComboSelectionChanged;
                return;
            }

            comboBoxExEditingControl.DropDownClosed += LoadDetailsFromCombo;
            comboBoxExEditingControl.SelectedIndexChanged += LoadDetailsFromCombo;
        }

        /// <summary>
        /// Only the first column and the UnitCost column are handled. Entering either one detaches
        /// OnGridCellClick and turns on list autocomplete and typed entries for the combo editor.
        /// </summary>
        private void OnGridCellEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex != 0 && e.ColumnIndex != UnitCost.Index)
            {
                return;
            }

            invoiceGrid.CellClick -= OnGridCellClick;
            var comboBoxExEditingControl = invoiceGrid.EditingControl as DataGridViewComboBoxExEditingControl;
            if (comboBoxExEditingControl != null)
            {
                comboBoxExEditingControl.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
                comboBoxExEditingControl.AutoCompleteSource = AutoCompleteSource.ListItems;
                comboBoxExEditingControl.AllowAdd = true;
            }
        }
    }
}
