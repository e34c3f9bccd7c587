using System;

namespace Singletons
{
    /// <summary>
    /// The text of a tab. Written from the callers in 005 (core005b).
    /// </summary>
    internal static partial class SingletonHolder1063
    {
        public static string Invoke(DevComponents.DotNetBar.BaseItem tab) { return tab.Text; }
    }
}
