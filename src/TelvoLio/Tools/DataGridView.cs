/*
 * Makes Enter move the current cell right along its row rather than down, wrapping from the last
 * column to column 0 of the next row, or of the same row when no row follows.
 */
using TelvoLio.Tools;

namespace TelvoLio.Tools;

using System.Windows.Forms;

public class DataGridView : DevComponents.DotNetBar.Controls.DataGridViewX
{
    public DataGridView()
    {}

    protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, System.Windows.Forms.Keys keyData)
    {
        // Modifier keys add bits to keyData, so Shift+Enter fails this test and gets the base
        // handling.
        if ((int)keyData == 0x0D && CurrentCell != null)
        {
            int currentcol = CurrentCell.ColumnIndex;
            int currentRow = CurrentCell.RowIndex;
            if (currentcol == Columns.Count - 1)
            {
                // With 5 rows, Enter in the last column of row 4 finds no next row and returns to
                // column 0 of row 4.
                if (RowCount > currentRow + 1)
                {
                    try
                    {
                        CurrentCell = this[0, currentRow + 1];
                    }
                    catch
                    {
                        CurrentCell = this[0, currentRow + 1];
                    }
                }
                else
                {
                    try
                    {
                        CurrentCell = this[0, currentRow];
                    }
                    catch
                    {
                        CurrentCell = this[0, currentRow];
                    }
                }
            }
            else if (currentRow == 0)
            {
                CurrentCell = this[currentcol + 1, 0];
            }
            else
            {
                CurrentCell = this[currentcol + 1, currentRow];
            }
        }
        else
        {
            // Every other key goes to the grid's default command key handling.
            return base.ProcessCmdKey(ref msg, keyData);
        }
        // True marks Enter as handled, so the grid's default move down does not also run.
        return true;
    }
}
