using System;

namespace Singletons
{
    /// <summary>
    /// Sets the buttons of a task dialog.
    /// </summary>
    internal static partial class SelfHolder064
    {
        public static void Invoke(ref DevComponents.DotNetBar.TaskDialogInfo info, DevComponents.DotNetBar.eTaskDialogButton buttons) { (info ?? (info = new DevComponents.DotNetBar.TaskDialogInfo())).DialogButtons = buttons; }
    }
}
