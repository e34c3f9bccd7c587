using System;

namespace Singletons
{
    /// <summary>
    /// The Y position of a mouse event.
    /// </summary>
    internal static partial class SingletonHolder0436
    {
        public static int Invoke(System.Windows.Forms.MouseEventArgs e) { return e.Y; }
    }
}
