using System;

namespace Singletons
{
    /// <summary>
    /// Whether a check box is checked.
    /// </summary>
    internal static partial class InstanceHolder0476
    {
        public static bool Invoke(System.Windows.Forms.CheckBox box) { return box.Checked; }
    }
}
