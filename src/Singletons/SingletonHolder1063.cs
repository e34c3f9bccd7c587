using System;

namespace Singletons
{
    /// <summary>
    /// The text of a tab.
    /// </summary>
    internal static partial class SingletonHolder1063
    {
        public static string Invoke(DevComponents.DotNetBar.BaseItem tab) { return tab.Text; }
    }
}
