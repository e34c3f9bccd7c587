using System;

namespace Singletons
{
    /// <summary>
    /// Whether a check box is checked. Written from the callers in 005 (core005b).
    /// </summary>
    internal static partial class InstanceHolder0476
    {
        public static bool Invoke(System.Windows.Forms.CheckBox box) { return box.Checked; }
    }
}
