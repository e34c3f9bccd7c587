using System;

namespace Singletons
{
    /// <summary>
    /// Sets the title of a task dialog.
    /// </summary>
    internal static partial class InstanceHolder822
    {
        public static void Invoke(ref DevComponents.DotNetBar.TaskDialogInfo info, string title) { (info ?? (info = new DevComponents.DotNetBar.TaskDialogInfo())).Title = title; }
    }
}
