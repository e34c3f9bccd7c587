using System;

namespace Singletons
{
    /// <summary>
    /// Shows a task dialog and returns the answer.
    /// </summary>
    internal static partial class DialogRunner
    {
        public static DevComponents.DotNetBar.eTaskDialogResult Call(DevComponents.DotNetBar.TaskDialogInfo info) { return DevComponents.DotNetBar.TaskDialog.Show(info); }
        public static DevComponents.DotNetBar.eTaskDialogResult Invoke(DevComponents.DotNetBar.TaskDialogInfo info) { return DevComponents.DotNetBar.TaskDialog.Show(info); }
    }
}
