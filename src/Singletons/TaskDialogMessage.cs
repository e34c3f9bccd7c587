using System;

namespace Singletons
{
    /// <summary>
    /// Sets the footer text of a task dialog.
    /// </summary>
    internal static partial class TaskDialogMessage
    {
        public static void Invoke(ref DevComponents.DotNetBar.TaskDialogInfo info, string footer) { (info ?? (info = new DevComponents.DotNetBar.TaskDialogInfo())).FooterText = footer; }
    }
}
