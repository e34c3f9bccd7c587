using System;

namespace Singletons
{
    /// <summary>
    /// The items of a combo box.
    /// </summary>
    internal static partial class InstanceHolder983
    {
        public static System.Windows.Forms.ComboBox.ObjectCollection Invoke(System.Windows.Forms.ComboBox combo) { return combo.Items; }
        public static System.Windows.Forms.ComboBox.ObjectCollection Run(System.Windows.Forms.ComboBox combo) { return combo.Items; }
    }
}
