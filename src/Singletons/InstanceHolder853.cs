using System;

namespace Singletons
{
    /// <summary>
    /// Checks or clears a check box. Written from the callers in 005 (core005b).
    /// </summary>
    internal static partial class InstanceHolder853
    {
        public static void Invoke(System.Windows.Forms.CheckBox box, bool value) { box.Checked = value; }
    }
}
