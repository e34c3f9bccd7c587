using System;

namespace Singletons
{
    /// <summary>
    /// Selects the tab at an index.
    /// </summary>
    internal static partial class SingletonHolder0346
    {
        public static void Invoke(DevComponents.DotNetBar.SuperTabControl tabs, int index) { tabs.SelectedTabIndex = index; }
    }
}
