using System;

namespace Singletons
{
    /// <summary>
    /// The tab at an index.
    /// </summary>
    internal static partial class InstanceHolder0925
    {
        public static DevComponents.DotNetBar.BaseItem Invoke(DevComponents.DotNetBar.SubItemsCollection tabs, int index) { return tabs[index]; }
    }
}
