using System;

namespace Singletons
{
    /// <summary>
    /// The value of a switch.
    /// </summary>
    internal static partial class SingletonHolder0684
    {
        public static bool Invoke(DevComponents.DotNetBar.Controls.SwitchButton s) { return s.Value; }
    }
}
