using System;

namespace Singletons
{
    /// <summary>
    /// The text of a control.
    /// </summary>
    internal static partial class FormNameReader
    {
        public static string Call(System.Windows.Forms.Control control) { return control.Text; }
        public static string Invoke(System.Windows.Forms.Control control) { return control.Text; }
        public static string Run(System.Windows.Forms.Control control) { return control.Text; }
    }
}
