using System;

namespace Singletons
{
    /// <summary>
    /// The items of a list box.
    /// </summary>
    internal static partial class InstanceHolder0672
    {
        public static System.Windows.Forms.ListBox.ObjectCollection Invoke(System.Windows.Forms.ListBox list) { return list.Items; }
        public static System.Windows.Forms.ListBox.ObjectCollection Run(System.Windows.Forms.ListBox list) { return list.Items; }
    }
}
