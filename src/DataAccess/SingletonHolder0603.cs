using System;
using System.Data;
using System.Windows.Forms;

namespace DataAccess
{
    // Helper call: the cell of a named column among a row's cells.
    internal static class SingletonHolder0603
    {
        public static DataGridViewCell Invoke(DataGridViewCellCollection cells, string columnName) => cells[columnName];
    }
}
