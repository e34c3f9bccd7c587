using System;

namespace Singletons
{
    /// <summary>
    /// The items of a combo box. Written from the callers in 005 (core005b).
    /// </summary>
    internal static partial class InstanceHolder983
    {
        public static System.Windows.Forms.ComboBox.ObjectCollection Invoke(System.Windows.Forms.ComboBox combo) { return combo.Items; }
        public static System.Windows.Forms.ComboBox.ObjectCollection Run(System.Windows.Forms.ComboBox combo) { return combo.Items; }
    }
}
