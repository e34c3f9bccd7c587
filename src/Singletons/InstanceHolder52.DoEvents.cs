using System;

namespace Singletons
{
    /// <summary>
    /// Lets the window process its pending messages.
    /// </summary>
    internal static partial class InstanceHolder52
    {
        public static void Invoke() { System.Windows.Forms.Application.DoEvents(); }
        public static void Run() { System.Windows.Forms.Application.DoEvents(); }
    }
}
