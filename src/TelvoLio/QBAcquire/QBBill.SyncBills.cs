/*
 * Matches the lines of a bill to item records and fills in the bill grid. SyncBills either handles
 * a single line directly or groups the lines by className through BuildBillDataSet and handles one
 * line per group. ProcessBillLine looks for a matching row in billTable and stores the mapping;
 * when it finds none, EditQBItem opens an AddQBItem dialog instead. RemainingRows is shared state:
 * it is the row position passed to RecalculateRow and PopulateDetailRows, advanced by SyncBills
 * and set by the grid handler, which opens InsertQBItem when a value chosen in the first column
 * has no match in billTable.
 */
using System;
using System.Data;
using System.Windows.Forms;
using TelvoLio.QBItem;

namespace TelvoLio.QBAcquire
{
    public partial class QBBill : DevComponents.DotNetBar.OfficeForm
    {
        /// <summary>
        /// Each group is resolved through its first row only, with itemRowCount set to the group
        /// size beforehand; RemainingRows moves on by one per group, while the single-row path
        /// leaves it unchanged. billTable2 is disposed at the end.
        /// </summary>
        private void SyncBills()
        {
            // A bill with a single line is matched directly.
            if (billTable2.Rows.Count == 1)
            {
                itemRowCount = 1;
                if (!ProcessBillLine(billTable2.Rows[0]["className"].ToString()))
                {
                    EditQBItem(billTable2.Rows[0]);
                }
            }
            else
            {
                // Example: classes A, B, A give two tables, [A, A] and [B], so ProcessBillLine
                // runs twice, with itemRowCount 2 and then 1.
                foreach (DataTable dt in BuildBillDataSet().Tables)
                {
                    itemRowCount = dt.Rows.Count;
                    if (!ProcessBillLine(dt.Rows[0]["className"].ToString()))
                    {
                        EditQBItem(dt.Rows[0]);
                    }
                    RemainingRows += 1;
                }
            }
            billTable2.Dispose();
            billGrid.Refresh();
        }

        /// <summary>
        /// Returns true only when billTable holds a match, and only the first matching row is used
        /// even when the select returns several; false leaves the line to the caller's dialog.
        /// </summary>
        private bool ProcessBillLine(string classN)
        {
            bool res = false;
            DataRow[] drResults;
            string cn = QBNames.GetQBItemAcctDepFile(DbConnection, classN);

            // Case for classifications with associated Accts or Deps.
            if (!string.IsNullOrEmpty(cn))
            {
                // A non-empty result from the account/department lookup replaces classN as the
                // key, and the match is then made on the item id column instead of by class.
                drResults = billTable.Select(QBNames.GetQueryClause(CommonTools.Strings.itemid, cn));
            }
            else
            {
                drResults = billTable.Select(QBNames.GetClasscase(QBNames.GetItemID(), classN));
            }

            // A matching item was found; record the mapping.
            if (drResults.Length != 0)
            {
                // The stored class name comes from the addlclass column when GetItemID returns
                // that name, and from className otherwise.
                string className = (QBNames.GetItemID() == "addlclass")
                    ? drResults[0]["addlclass"].ToString()
                    : drResults[0]["className"].ToString();
                RecalculateRow(RemainingRows, drResults[0]);

                // The mapping is stored under the original classN, not under cn.
                DbConnection.UpdateOrCreateDealerLOAItemClassName(classN, drResults[0]["itemID"].ToString(), className);

                res = true;
            }

            return res;
        }

        /// <summary>
        /// When the dialog reports Mapped, the row is re-read from billTable by the chosen qbItemID
        /// and its first match is used; otherwise the dialog's own ItemDR is used and
        /// recacheQBItems is set. The early return still runs the finally block, so the dialog is
        /// disposed on both paths.
        /// </summary>
        private void EditQBItem(DataRow itemDetails)
        {
            AddQBItem item = new AddQBItem(itemDetails);
            try
            {
                DialogResult x = item.ShowDialog();
                if (item.Mapped == true)
                {
                    DataRow[] dr = billTable.Select(QBNames.GetQueryClause(CommonTools.Strings.itemid, item.qbItemID));
                    RecalculateRow(RemainingRows, dr[0]);
                    return;
                }
                RecalculateRow(RemainingRows, item.ItemDR);
                recacheQBItems = true;
            }
            finally
            {
                if (item != null)
                {
                    ((IDisposable)item).Dispose();
                }
            }
        }

        private void InsertQBItem(DataRow itemDetails)
        {
            AddQBItem item = new AddQBItem(itemDetails);
            try
            {
                DialogResult x = item.ShowDialog();
                // billTable is disposed and reloaded with the active items whatever the dialog
                // returns, before PopulateDetailRows fills row RemainingRows from the dialog's
                // qbItemSku.
                billTable.Dispose();
                billTable = dbConnection.Select(QBNames.GetQueryClause(CommonTools.Strings.IsActive, QBNames.GetItemID()), 0, 0, "", "", "", true);
                PopulateDetailRows(RemainingRows, item.qbItemSku);
            }
            finally
            {
                if (item != null)
                {
                    ((IDisposable)item).Dispose();
                }
            }
        }

        /// <summary>
        /// Groups billTable2 rows by className into one schema-cloned table per class, kept in
        /// tableCache under its index as a string ("0", "1", ...) and added to the DataSet in order
        /// of first appearance. A new group is made only when no existing group matches, so each
        /// group holds one class and a row joins at most one group. Example: A, B, A, C gives 0 [A,
        /// A], 1 [B], 2 [C]. Values are compared through ToString, so DBNull compares as an empty
        /// string.
        /// </summary>
        private DataSet BuildBillDataSet()
        {
            DataSet ds = new DataSet();
            int rowcnt = 0;
            foreach (DataRow dr in billTable2.Rows)
            {
                if (rowcnt == 0)
                {
                    // The first row always opens group 0; this branch and the one below build a
                    // group the same way.
                    tableCache[rowcnt.ToString()] = billTable2.Clone();
                    tableCache[rowcnt.ToString()].ImportRow(dr);
                    tableCache[rowcnt.ToString()].AcceptChanges();
                    ds.Tables.Add(tableCache[rowcnt.ToString()]);
                    ds.AcceptChanges();
                    rowcnt += 1;
                }
                else
                {
                    bool found = false;
                    for (int j = 0; j < rowcnt; j += 1)
                    {
                        bool match = false;
                        // A lookup that throws leaves match false, so the row is treated as not
                        // being in group j.
                        try
                        {
                            foreach (DataRow drresult in tableCache[j.ToString()].Rows)
                            {
                                if (dr["className"].ToString() == drresult["className"].ToString())
                                {
                                    match = true;
                                    break;
                                }
                            }
                        }
                        catch
                        {
                        }
                        if (match == true)
                        {
                            tableCache[j.ToString()].ImportRow(dr);
                            tableCache[j.ToString()].AcceptChanges();
                            found = true;
                        }
                    }
                    if (found == false)
                    {
                        tableCache[rowcnt.ToString()] = billTable2.Clone();
                        tableCache[rowcnt.ToString()].ImportRow(dr);
                        tableCache[rowcnt.ToString()].AcceptChanges();
                        ds.Tables.Add(tableCache[rowcnt.ToString()]);
                        ds.AcceptChanges();
                        rowcnt += 1;
                    }
                }
            }

            return ds;
        }

        private void OnEditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            DevComponents.DotNetBar.Controls.ComboBoxEx editcb = e.Control as DevComponents.DotNetBar.Controls.ComboBoxEx;
            if (editcb != null)
            {
                // The grid reuses its editing control, so the handlers are removed before they
                // are attached again.
                editcb.SelectedValueChanged -= OnComboSelectionChanged;
                editcb.SelectedIndexChanged -= OnComboSelectionChanged;
                editcb.SelectedValueChanged += OnComboSelectionChanged;
                editcb.SelectedIndexChanged += OnComboSelectionChanged;
            }
        }

        private void OnBillGridCellEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Only the first column gets the dropdown. CellValueChanged is detached before it is
            // attached, so repeated entries leave a single subscription; the handler removes
            // itself on its first call, so at most one change is handled per cell entry.
            if (e.ColumnIndex != 0) return;
            billGrid.CellValueChanged -= OnBillGridCellValueChanged;
            billGrid.CellValueChanged += OnBillGridCellValueChanged;
            DevComponents.DotNetBar.Controls.DataGridViewComboBoxExEditingControl dcb = (billGrid.EditingControl as DevComponents.DotNetBar.Controls.DataGridViewComboBoxExEditingControl);
            // EditingControl is null when the cell is not in edit mode, and then no dropdown is
            // opened.
            if (dcb != null)
            {
                dcb.AutoCompleteMode = AutoCompleteMode.Suggest;
                dcb.AutoCompleteSource = AutoCompleteSource.ListItems;
                dcb.DroppedDown = true;
            }
        }

        private void OnBillGridCellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            billGrid.CellValueChanged -= OnBillGridCellValueChanged;
            // Unsubscribing comes before the column check, so a change in any column uses up the
            // subscription made on cell entry.
            if (e.ColumnIndex != 0) return;
            // Any exception, such as a null cell value failing ToString, is swallowed and the
            // handler just returns.
            try
            {
                string qbitem = billGrid.Rows[e.RowIndex].Cells[CommonTools.Fields.Ordered].Value.ToString();
                // Only a value with no match in billTable starts a new item: a one-row table with
                // billTable2's schema carries it as className into InsertQBItem, with
                // RemainingRows set to the current grid row.
                if (billTable.Select(QBNames.GetClasscase(QBNames.GetItemID(), qbitem)).Length == 0)
                {
                    RemainingRows = billGrid.CurrentRow.Index;
                    DataTable lineTable = billTable2.Clone();
                    DataRow dr = lineTable.NewRow();
                    dr["className"] = qbitem;
                    lineTable.Rows.InsertAt(dr, 0);
                    lineTable.AcceptChanges();
                    InsertQBItem(lineTable.Rows[0]);
                }
            }
            catch { }
        }
    }
}
