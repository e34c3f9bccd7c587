using System;

namespace Singletons
{
    /// <summary>
    /// The tabs of a tab control. Written from the callers in 005 (core005b).
    /// </summary>
    internal static partial class InstanceHolder934
    {
        public static DevComponents.DotNetBar.SubItemsCollection Invoke(DevComponents.DotNetBar.SuperTabControl tabs) { return tabs.Tabs; }
    }
}
