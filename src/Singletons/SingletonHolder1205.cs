using System;

namespace Singletons
{
    /// <summary>
    /// The selected value of a combo box.
    /// </summary>
    internal static partial class SingletonHolder1205
    {
        public static object Call(System.Windows.Forms.ComboBox combo) { return combo.SelectedValue; }
        public static object Invoke(System.Windows.Forms.ComboBox combo) { return combo.SelectedValue; }
        public static object Run(System.Windows.Forms.ComboBox combo) { return combo.SelectedValue; }
    }
}
