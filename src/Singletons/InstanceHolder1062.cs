using System;

namespace Singletons
{
    /// <summary>
    /// The selected item of a list box. Written from the callers in 005 (core005b).
    /// </summary>
    internal static partial class InstanceHolder1062
    {
        public static object Invoke(System.Windows.Forms.ListBox list) { return list.SelectedItem; }
    }
}
