using System;

namespace Singletons
{
    /// <summary>
    /// The child controls of a control.
    /// </summary>
    internal static partial class InstanceHolder0773
    {
        public static System.Windows.Forms.Control.ControlCollection Invoke(System.Windows.Forms.Control control) { return control.Controls; }
    }
}
