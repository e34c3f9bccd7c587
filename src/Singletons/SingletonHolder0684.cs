using System;

namespace Singletons
{
    /// <summary>
    /// The value of a switch. Written from the callers in 005 (core005b).
    /// </summary>
    internal static partial class SingletonHolder0684
    {
        public static bool Invoke(DevComponents.DotNetBar.Controls.SwitchButton s) { return s.Value; }
    }
}
