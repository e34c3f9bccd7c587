/*
 * For each source row with one fixed CopID, adds a row to suppliersTable, and sometimes to
 * itemsTable, holding the source ID as TransferID, the received serial and a Multiple flag. The
 * flag is copied from an existing row with the same RecvSerial1 or, when none exists, asked of the
 * user through a modal dialog. suppliersTable is then sent through connection.SqlUpdateDataTable
 * and emptied, while itemsTable keeps its rows, so a serial answered once is reused in later calls
 * without prompting again. ApplyRowValues separately passes each grid row's SerialNum3 to
 * dataAccess together with recordId.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar.SuperGrid;
using TelvoLio;
using LogicNP.CryptoLicensing.Generator;
using TelvoLio.Utility;
using DataGridViewColumn = System.Windows.Forms.DataGridViewColumn;
using DataGridViewColumnHeaderCell = System.Windows.Forms.DataGridViewColumnHeaderCell;
using DataGridViewDataErrorEventArgs = System.Windows.Forms.DataGridViewDataErrorEventArgs;
using DataGridViewHeaderCell = System.Windows.Forms.DataGridViewHeaderCell;
using DataGridViewRow = System.Windows.Forms.DataGridViewRow;
using DataGridViewTextBoxCell = System.Windows.Forms.DataGridViewTextBoxCell;

namespace TelvoLio.Acquire
{
    public partial class AcquireManUC : UserControl
    {
        private void ProcessSourceRows()
        {
            foreach (DataRow row in sourceTable.Rows)
            {
                // Rows with any other CopID are skipped entirely and add nothing to either table.
                if (row["CopID"].ToString() == "33761")
                {
                    // A DBNull RecvSerial1 gives an empty string from ToString, so it takes the
                    // blank-serial branch below.
                    if (!string.IsNullOrEmpty(row["RecvSerial1"].ToString()))
                    {
                        // Doubling single quotes keeps the value a valid literal in the Select
                        // filter, e.g. O'Neil becomes 'O''Neil'.
                        DataRow[] dataRowArray1 = itemsTable.Select("RecvSerial1 = '" + row["RecvSerial1"].ToString().Replace("'", "''") + "'");
                        DataRow[] dataRowArray2 = suppliersTable.Select("RecvSerial1 = '" + row["RecvSerial1"].ToString().Replace("'", "''") + "'");
                        // A match in either table means the user was already asked about this
                        // serial, so the flag is reused and no items row is added.
                        if (dataRowArray1.Length != 0 || dataRowArray2.Length != 0)
                        {
                            // When both tables match, the itemsTable row decides the flag.
                            bool flag = dataRowArray1.Length != 0 ? Convert.ToBoolean(dataRowArray1[0]["Multiple"]) : Convert.ToBoolean(dataRowArray2[0]["Multiple"]);
                            // Inserting at Rows.Count places the new row at the end of the table.
                            int index = suppliersTable.Rows.Count;
                            DataRow row1 = suppliersTable.NewRow();
                            row1["ID"] = 0;
                            row1["TransferID"] = Convert.ToInt32(row["ID"]);
                            row1["RecvSerial1"] = row["RecvSerial1"].ToString();
                            row1["Multiple"] = flag;
                            suppliersTable.Rows.InsertAt(row1, index);
                            suppliersTable.AcceptChanges();
                        }
                        else
                        {
                            // First time this serial is seen, so the user decides, and the answer
                            // is stored in both tables for later rows with the same serial.
                            bool isMultipleRifle = ShowMultipleRifleDialog(row["SerialNum1"].ToString(), row["SerialNum2"].ToString(), row["SerialNum3"].ToString(), row["SerialNum4"].ToString(), row["RecvSerial1"].ToString(), row["RecvSerial2"].ToString());
                            int index1 = suppliersTable.Rows.Count;
                            DataRow row1 = suppliersTable.NewRow();
                            row1["ID"] = 0;
                            row1["TransferID"] = Convert.ToInt32(row["ID"]);
                            row1["RecvSerial1"] = row["RecvSerial1"].ToString();
                            row1["Multiple"] = isMultipleRifle;
                            suppliersTable.Rows.InsertAt(row1, index1);
                            suppliersTable.AcceptChanges();
                            DataRow row2 = itemsTable.NewRow();
                            int index2 = itemsTable.Rows.Count;
                            row2["ID"] = 0;
                            row2["TransferID"] = Convert.ToInt32(row["ID"]);
                            row2["RecvSerial1"] = row["RecvSerial1"].ToString();
                            row2["Multiple"] = isMultipleRifle;
                            itemsTable.Rows.InsertAt(row2, index2);
                            itemsTable.AcceptChanges();
                        }
                    }
                    else
                    {
                        // With no serial there is no key to look up, so this branch prompts every
                        // time and stores empty RecvSerial1 values that the lookup above never
                        // searches for.
                        bool isMultipleRifle1 = ShowMultipleRifleDialog(row["SerialNum1"].ToString(), row["SerialNum2"].ToString(), row["SerialNum3"].ToString(), row["SerialNum4"].ToString(), row["RecvSerial1"].ToString(), row["RecvSerial2"].ToString());
                        int index3 = suppliersTable.Rows.Count;
                        DataRow row3 = suppliersTable.NewRow();
                        row3["ID"] = 0;
                        row3["TransferID"] = Convert.ToInt32(row["ID"]);
                        row3["RecvSerial1"] = string.Empty;
                        row3["Multiple"] = isMultipleRifle1;
                        suppliersTable.Rows.InsertAt(row3, index3);
                        suppliersTable.AcceptChanges();
                        DataRow row4 = itemsTable.NewRow();
                        int index4 = itemsTable.Rows.Count;
                        row4["ID"] = 0;
                        row4["TransferID"] = Convert.ToInt32(row["ID"]);
                        row4["RecvSerial1"] = string.Empty;
                        row4["Multiple"] = isMultipleRifle1;
                        itemsTable.Rows.InsertAt(row4, index4);
                        itemsTable.AcceptChanges();
                    }
                }
            }
            // The update is only sent when rows were added, but the table is cleared in both
            // cases, so each call starts with an empty suppliersTable.
            if (suppliersTable.Rows.Count > 0)
                connection.SqlUpdateDataTable(suppliersTable, false);
            suppliersTable.Rows.Clear();
        }

        /// <summary>
        /// Opens the dialog with the four serial numbers and two received serials, blocks until it
        /// closes and returns its isMultipleRifle field; the using block disposes the form only
        /// after that value is read.
        /// </summary>
        private bool ShowMultipleRifleDialog(
          string serialNum1,
          string serialNum2,
          string serialNum3,
          string serialNum4,
          string recvSerial1,
          string recvSerial2)
        {
            using (MultipleRifleDialog multipleRifleDialog = new MultipleRifleDialog(serialNum1, serialNum2, serialNum3, serialNum4, recvSerial1, recvSerial2))
            {
                // The DialogResult is ignored, so the field is read however the dialog was closed.
                multipleRifleDialog.ShowDialog();
                return multipleRifleDialog.isMultipleRifle;
            }
        }

        private void ApplyRowValues()
        {
            for (int rowIndex = 0; rowIndex < this.acquireGrid.RowCount; rowIndex++)
            {
                // Any exception for a row, including a null SerialNum3 cell whose ToString throws,
                // is swallowed and the loop moves on to the next row.
                try
                {
                    this.dataAccess.UpdateRecordSerial(this.acquireGrid.Rows[rowIndex].Cells["SerialNum3"].Value.ToString(), this.recordId);
                }
                catch
                {
                }
            }
        }
    }
}
