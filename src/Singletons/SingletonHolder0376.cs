using System;

namespace Singletons
{
    /// <summary>
    /// Sets the icon of a task dialog. Written from the callers in 005 (core005b).
    /// </summary>
    internal static partial class SingletonHolder0376
    {
        public static void Invoke(ref DevComponents.DotNetBar.TaskDialogInfo info, DevComponents.DotNetBar.eTaskDialogIcon icon) { (info ?? (info = new DevComponents.DotNetBar.TaskDialogInfo())).TaskDialogIcon = icon; }
    }
}
