/*
 * Adds the validated row from the second grid to the table dt and records it in the database under
 * holder bid. If bid is still 0, it first creates the holder from the form fields. The table row
 * is added before the database call and removed again if that call reports failure, which keeps dt
 * in step with what was saved.
 */
using System;
using System.Data;
using System.Windows.Forms;
using TelvoLio.Utility;
using TelvoLio.Controls;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Rendering;

namespace TelvoLio.Dispositions
{
    public partial class PCDispose : UserControl
    {
        void dataGridViewX2_CellValidated(object sender, DataGridViewCellEventArgs e)
        {
            if (CanSave())
            {

                // A bid of 0 means no holder exists yet; the returned id stays in the field, so
                // later calls to this handler reuse it instead of adding another holder.
                if (bid == 0)
                {
                    bid = FFLDB.AddPCHolderD(txtFirstName.Text, txtLastName.Text, txtTN.Text, txtEmail.Text, cmbState.Text, "", cmbType.Text, txtZip.Text.Substring(0, 5));
                }
                try
                {
                    object[] values = new object[9];
                    // The int from cell 0 is also the item id passed to UpdateOrAddPCHolderBullets
                    // below.
                    values[0] = System.Convert.ToInt32(dataGridViewX2.Rows[e.RowIndex].Cells[0].Value);
                    values[1] = dataGridViewX2.Rows[e.RowIndex].Cells[1].Value.ToString();
                    values[2] = dataGridViewX2.Rows[e.RowIndex].Cells[2].Value.ToString();
                    values[3] = dataGridViewX2.Rows[e.RowIndex].Cells[3].Value.ToString();
                    values[4] = dataGridViewX2.Rows[e.RowIndex].Cells[4].Value.ToString();
                    values[5] = dataGridViewX2.Rows[e.RowIndex].Cells[5].Value.ToString();
                    values[6] = dataGridViewX2.Rows[e.RowIndex].Cells[6].Value.ToString();
                    values[7] = dataGridViewX2.Rows[e.RowIndex].Cells[7].Value.ToString();
                    values[8] = dataGridViewX2.Rows[e.RowIndex].Cells[8].Value.ToString();
                    // Cells 0-8 fill the nine table columns in order; a null cell value throws in
                    // ToString() and the catch reports the error without adding the row.
                    DataRow dr = dt.Rows.Add(values);
                    // AcceptChanges marks the new row as unchanged at once, so a failed save must
                    // undo it by removing the row; RejectChanges would keep it.
                    dt.AcceptChanges();
                    dataGridViewX1.Refresh();
                    bool saved = FFLDB.UpdateOrAddPCHolderBullets(bid, System.Convert.ToInt32(dataGridViewX2.Rows[e.RowIndex].Cells[0].Value), 1);
                    if (!saved)
                    {
                        dt.Rows.Remove(dr);
                        dt.AcceptChanges();
                        dataGridViewX1.Refresh();
                        MessageBox.Show("The item could not be saved.");
                        return;
                    }
                    ClearControls();
                    btnSave.Enabled = false;
                    // The count covers every row in dt, including rows already there before this
                    // one was added.
                    int count = dt.Rows.Count;
                    textLIC.Text = count.ToString();
                }
                catch (Exception ex)
                {
                    // Any exception from the conversions, ToString or the database call inside the
                    // try ends here, and only its message is shown.
                    MessageBox.Show(ex.Message);
                }

            }
        }
    }
}
