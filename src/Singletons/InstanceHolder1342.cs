using System;

namespace Singletons
{
    /// <summary>
    /// Adds an item to the items of a combo box.
    /// </summary>
    internal static partial class InstanceHolder1342
    {
        public static void Invoke(System.Windows.Forms.ComboBox.ObjectCollection items, object item) { items.Add(item); }
        public static void Run(System.Windows.Forms.ComboBox.ObjectCollection items, object item) { items.Add(item); }
    }
}
