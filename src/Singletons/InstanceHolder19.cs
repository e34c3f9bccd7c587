using System;

namespace Singletons
{
    /// <summary>
    /// The X position of a mouse event. Written from the callers in 005 (core005b).
    /// </summary>
    internal static partial class InstanceHolder19
    {
        public static int Invoke(System.Windows.Forms.MouseEventArgs e) { return e.X; }
    }
}
