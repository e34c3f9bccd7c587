using System.Windows.Forms;

namespace TelvoLio.Dashboad.QuickView
{
    /// <summary>
    /// Column sizing of QuickView's grids once a query has filled them: every column takes the width its
    /// header and cells need. The flag is DataGridViewColumn.GetPreferredWidth's fixedHeight (measure the
    /// cells at their current row height).
    /// </summary>
    public static class GridFormatter
    {
        public static DataGridViewColumnCollection GetColumns(DataGridView grid)
        {
            return grid.Columns;
        }

        public static void Format(DataGridViewColumnCollection columns, bool fixedHeight)
        {
            foreach (DataGridViewColumn column in columns)
            {
                column.Width = column.GetPreferredWidth(DataGridViewAutoSizeColumnMode.AllCells, fixedHeight);
            }
        }

        public static void SetPreferredWidth(this DataGridViewColumnCollection columns, bool fixedHeight)
        {
            Format(columns, fixedHeight);
        }
    }
}
