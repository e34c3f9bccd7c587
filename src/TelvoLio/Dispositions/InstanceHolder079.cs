using System.Data;

namespace TelvoLio.Dispositions
{
    // Helper call: empties a drop-down's list.
    internal static partial class InstanceHolder079
    {
        public static void Invoke(System.Windows.Forms.ComboBox.ObjectCollection items) => items.Clear();
    }
}
