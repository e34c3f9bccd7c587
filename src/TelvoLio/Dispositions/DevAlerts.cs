using System.Windows.Forms;

namespace TelvoLio.Dispositions
{
    /// <summary>The grid edit step of the electronic 4473 window's firearm list (written from its caller).</summary>
    internal class DevAlerts
    {
        /// <summary>
        /// Puts the grid's current cell in edit (cell; blank selects all its text so typing replaces it) and sizes the
        /// columns (autoResize) and rows (rowHeight) to their contents. A control that is no grid is left alone.
        /// </summary>
        public void EditRow(Control owner, Control control, bool autoResize, bool rowHeight, bool cell, bool blank)
        {
            DataGridView grid = control as DataGridView;
            if (grid == null)
            {
                return;
            }
            if (cell && grid.CurrentCell != null && !grid.CurrentCell.ReadOnly && !grid.IsCurrentCellInEditMode)
            {
                grid.BeginEdit(blank);
            }
            if (autoResize)
            {
                grid.AutoResizeColumns();
            }
            if (rowHeight)
            {
                grid.AutoResizeRows();
            }
        }
    }
}
