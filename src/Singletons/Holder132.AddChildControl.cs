using System;

namespace Singletons
{
    /// <summary>
    /// Adds a control to child controls.
    /// </summary>
    internal static partial class Holder132
    {
        public static void Invoke(System.Windows.Forms.Control.ControlCollection controls, System.Windows.Forms.Control control) { controls.Add(control); }
    }
}
