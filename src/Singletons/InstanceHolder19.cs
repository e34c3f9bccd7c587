using System;

namespace Singletons
{
    /// <summary>
    /// The X position of a mouse event.
    /// </summary>
    internal static partial class InstanceHolder19
    {
        public static int Invoke(System.Windows.Forms.MouseEventArgs e) { return e.X; }
    }
}
