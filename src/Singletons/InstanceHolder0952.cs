using System;

namespace Singletons
{
    /// <summary>
    /// Selects the item of a combo box at an index.
    /// </summary>
    internal static partial class InstanceHolder0952
    {
        public static void Call(System.Windows.Forms.ComboBox combo, int index) { combo.SelectedIndex = index; }
        public static void Invoke(System.Windows.Forms.ComboBox combo, int index) { combo.SelectedIndex = index; }
    }
}
