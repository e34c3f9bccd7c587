using System;

namespace Singletons
{
    /// <summary>
    /// Sets the title of a task dialog. Written from the callers in 005 (core005b).
    /// </summary>
    internal static partial class InstanceHolder822
    {
        public static void Invoke(ref DevComponents.DotNetBar.TaskDialogInfo info, string title) { (info ?? (info = new DevComponents.DotNetBar.TaskDialogInfo())).Title = title; }
    }
}
