/*
 * Reports whether a disposition row's ticked checkbox column is read-only in dgvDisp, and sets up
 * the table columns whose positions that check depends on. ValidateRow matches a row's cell index
 * straight to the dgvDisp column at the same index, so the two column orders must agree.
 */
using System;
using System.Data;
using TelvoLio.Utility;
using DevComponents.DotNetBar;
using TelvoLio.Core;
using System.Windows.Forms;
using TelvoLio.QuickBooks;

namespace TelvoLio.Dispositions
{
    public partial class FFLDispose : UserControl
    {

        /// <summary>
        /// Later matches overwrite earlier ones, so the result comes from the highest-indexed
        /// "checked" cell among positions 2–7. Positions 0, 1 and 8 are never considered. For
        /// example, if cells 3 and 6 hold "checked", the result is Columns[6].ReadOnly.
        /// </summary>
        private bool ValidateRow(DataRow dr, string colName)
        {
            bool isChecked = false;
            for (int i = 0; i < dr.ItemArray.Length; i++)
            {
                if (dr[i].ToString() == "checked")
                {
                    switch (i)
                    {
                        case 2://CBTrans
                            isChecked = dgvDisp.Columns[i].ReadOnly;
                            break;
                        case 3://CBFTFInstTrans
                            isChecked = dgvDisp.Columns[i].ReadOnly;
                            break;
                        case 4://CBSent AGT
                            isChecked = dgvDisp.Columns[i].ReadOnly;
                            break;
                        case 5://CBFFTFSent AGT
                            isChecked = dgvDisp.Columns[i].ReadOnly;
                            break;
                        case 6://CBTransferred
                            isChecked = dgvDisp.Columns[i].ReadOnly;
                            break;
                        case 7://CBFFTFReceived
                            // Column 7 counts only while the colName cell of the grid's current
                            // row is false; otherwise isChecked keeps any value set by columns
                            // 2–6. This step needs a current row.
                            if (TSQL.ConvertToBoolean(dgvDisp.Rows[dgvDisp.CurrentRow.Index].Cells[colName].Value) == false)
                            {
                                isChecked = dgvDisp.Columns[i].ReadOnly;
                            }
                            break;
                    }
                }
            }

            return isChecked;
        }

        /// <summary>
        /// The order of these Add calls fixes the indexes ValidateRow relies on, with CBTxtTran at
        /// 2 and CBTxtFFTFReceived at 7. Calling it a second time would throw, because the column
        /// names would already exist.
        /// </summary>
        private void InitializeColumns()
        {
            dispositionTable.Columns.Add("boxIndex", typeof(int));
            dispositionTable.Columns.Add("txtTranferNum", typeof(string));
            dispositionTable.Columns.Add("CBTxtTran", typeof(string));
            dispositionTable.Columns.Add("CBTxtFFTFInstTran", typeof(string));
            dispositionTable.Columns.Add("CBTxtAGT", typeof(string));
            dispositionTable.Columns.Add("CBTxtFFTFAGT", typeof(string));
            dispositionTable.Columns.Add("CBTxtReceived", typeof(string));
            dispositionTable.Columns.Add("CBTxtFFTFReceived", typeof(string));
            dispositionTable.Columns.Add("BTXTextDate", typeof(string));
        }
    }
}
