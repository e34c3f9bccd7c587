using System;

namespace Singletons
{
    /// <summary>
    /// Empties the items of a list box.
    /// </summary>
    internal static partial class ListClearer
    {
        public static void Invoke(System.Windows.Forms.ListBox.ObjectCollection items) { items.Clear(); }
        public static void Run(System.Windows.Forms.ListBox.ObjectCollection items) { items.Clear(); }
    }
}
