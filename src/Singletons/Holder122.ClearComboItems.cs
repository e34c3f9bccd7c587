using System;

namespace Singletons
{
    /// <summary>
    /// Empties the items of a combo box.
    /// </summary>
    internal static partial class Holder122
    {
        public static void Invoke(System.Windows.Forms.ComboBox.ObjectCollection items) { items.Clear(); }
        public static void Run(System.Windows.Forms.ComboBox.ObjectCollection items) { items.Clear(); }
    }
}
