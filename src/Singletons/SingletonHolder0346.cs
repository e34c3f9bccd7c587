using System;

namespace Singletons
{
    /// <summary>
    /// Selects the tab at an index. Written from the callers in 005 (core005b).
    /// </summary>
    internal static partial class SingletonHolder0346
    {
        public static void Invoke(DevComponents.DotNetBar.SuperTabControl tabs, int index) { tabs.SelectedTabIndex = index; }
    }
}
