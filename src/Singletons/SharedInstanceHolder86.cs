using System;

namespace Singletons
{
    /// <summary>
    /// The number of tabs.
    /// </summary>
    internal static partial class SharedInstanceHolder86
    {
        public static int Invoke(DevComponents.DotNetBar.SubItemsCollection tabs) { return tabs.Count; }
    }
}
