using System;

namespace Singletons
{
    /// <summary>
    /// Adds an item to the items of a list box.
    /// </summary>
    internal static partial class InstanceHolder0425
    {
        public static void Invoke(System.Windows.Forms.ListBox.ObjectCollection items, object item) { items.Add(item); }
        public static void Run(System.Windows.Forms.ListBox.ObjectCollection items, object item) { items.Add(item); }
    }
}
