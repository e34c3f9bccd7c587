using System;
using DevComponents.DotNetBar;

namespace TelvoLio.NFA
{
    // Helper call: selects a tab by position.
    internal static class SingletonHolder0563
    {
        public static void Invoke(SuperTabControl tabControl, int index) => tabControl.SelectedTabIndex = index;
    }
}
