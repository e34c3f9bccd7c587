using System.Windows.Forms;

namespace TelvoLio.Dispositions
{
    // Helper call: binds a grid column to a column of its data table.
    internal static partial class InstanceHolder049
    {
        public static void Invoke(DataGridViewColumn column, string dataPropertyName) => column.DataPropertyName = dataPropertyName;
    }
}
