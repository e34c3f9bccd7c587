using System;

namespace Singletons
{
    /// <summary>
    /// Checks or clears a check box.
    /// </summary>
    internal static partial class InstanceHolder853
    {
        public static void Invoke(System.Windows.Forms.CheckBox box, bool value) { box.Checked = value; }
    }
}
