using System;

namespace Singletons
{
    /// <summary>
    /// The tabs of a tab control.
    /// </summary>
    internal static partial class InstanceHolder934
    {
        public static DevComponents.DotNetBar.SubItemsCollection Invoke(DevComponents.DotNetBar.SuperTabControl tabs) { return tabs.Tabs; }
    }
}
