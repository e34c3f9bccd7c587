using System;

namespace Singletons
{
    /// <summary>
    /// Sets the icon of a task dialog.
    /// </summary>
    internal static partial class SingletonHolder0376
    {
        public static void Invoke(ref DevComponents.DotNetBar.TaskDialogInfo info, DevComponents.DotNetBar.eTaskDialogIcon icon) { (info ?? (info = new DevComponents.DotNetBar.TaskDialogInfo())).TaskDialogIcon = icon; }
    }
}
