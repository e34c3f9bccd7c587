using System.Windows.Forms;

namespace DataAccess
{
    // Helper call: how a grid sizes its columns.
    internal static class AutoSizeApplier
    {
        public static void Invoke(DataGridView grid, DataGridViewAutoSizeColumnsMode mode) => grid.AutoSizeColumnsMode = mode;
    }
}
