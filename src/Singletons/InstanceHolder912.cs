using System;

namespace Singletons
{
    /// <summary>
    /// Binds a combo box to a table.
    /// </summary>
    internal static partial class InstanceHolder912
    {
        public static void Invoke(System.Windows.Forms.ComboBox combo, System.Data.DataTable table) { combo.DataSource = table; }
    }
}
