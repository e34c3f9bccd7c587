/*
 * Reloads the inventory table and flags rows that are new since the previous load, and resets
 * print state before a print job starts. The click handler keeps a snapshot of the current table,
 * reloads it from the database, and sets a ForeColor column on rows whose ID is absent from the
 * snapshot.
 */
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar.SuperGrid;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace TelvoLio.Reports
{
    public partial class InteractiveInventory : OfficeForm
    {
        private void btnUpdateColors_Click(object sender, EventArgs e)
        {
            string result = string.Empty;
            // The copy must be taken before clearing, because the old rows are the baseline for
            // spotting new IDs.
            var inputTable = UtilityLogic.CopyDataTable(inventoryTable);
            UtilityLogic.ClearDataTable(inventoryTable);
            inventoryTable = DBLogic.SelectPropInventoryInfo(dbConnection);
            inventoryTable.Columns.Add("ForeColor", typeof(bool));
            foreach (DataRow row in inventoryTable.Rows)
            {
                // The ID is concatenated into the filter, so ID 42 gives "ID = 42"; zero matches
                // means the row is new.
                if (inputTable.Select("ID = " + row["ID"].ToString() + "")
                    .Length == 0)
                {
                    // Rows found in the snapshot keep ForeColor as DBNull rather than false.
                    row["ForeColor"] = true;
                }
            }
            // Committing the edits makes the flagged rows bind as unchanged.
            inventoryTable.AcceptChanges();
            resultGrid.PrimaryGrid.DataSource = inventoryTable;
            bool test = searchTextBox.Focus();
        }

        private void printDocument_BeginPrint(object sender, PrintEventArgs ev)
        {
            try
            {
                printDocument.DefaultPageSettings.Landscape = true;
                stringFormat = new StringFormat();
                stringFormat.Alignment = StringAlignment.Near;
                stringFormat.LineAlignment = StringAlignment.Center;
                stringFormat.Trimming = StringTrimming.EllipsisCharacter;

                printHeaderList.Clear();
                printFooterList.Clear();
                printRowIndex = 0;
                pageHeightLimit = 0;
                fitToPage = true;
                printHeaders = true;
                totalColumnWidth = 0;
                // The widths are summed for page layout; for example, columns of 100 and 150 give
                // 250.
                foreach (DataGridViewColumn dataGridColumn in inventoryGrid.Columns)
                {
                    totalColumnWidth += dataGridColumn.Width;
                }
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
