using System.Data;
using DevComponents.DotNetBar.Controls;

namespace TelvoLio.Dispositions
{
    // Helper call: binds a drop-down to a table.
    internal static partial class Holder001
    {
        public static void Invoke(ComboBoxEx combo, DataTable table) => combo.DataSource = table;
    }
}
