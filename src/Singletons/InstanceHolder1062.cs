using System;

namespace Singletons
{
    /// <summary>
    /// The selected item of a list box.
    /// </summary>
    internal static partial class InstanceHolder1062
    {
        public static object Invoke(System.Windows.Forms.ListBox list) { return list.SelectedItem; }
    }
}
