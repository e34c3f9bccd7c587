using System;

namespace Singletons
{
    /// <summary>
    /// Moves the focus to the next control of a container (forward, tab stops only, nested, wrap).
    /// </summary>
    internal static partial class InstanceHolder1252
    {
        public static bool Invoke(System.Windows.Forms.ContainerControl container, System.Windows.Forms.Control control, bool forward, bool tabStopOnly, bool nested, bool wrap) { return container.SelectNextControl(control, forward, tabStopOnly, nested, wrap); }
    }
}
