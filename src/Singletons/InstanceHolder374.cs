using System;

namespace Singletons
{
    /// <summary>
    /// Binds a grid to a table.
    /// </summary>
    internal static partial class InstanceHolder374
    {
        public static void Invoke(System.Windows.Forms.DataGridView grid, System.Data.DataTable table) { grid.DataSource = table; }
    }
}
