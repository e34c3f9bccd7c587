using System;

namespace Singletons
{
    /// <summary>
    /// Sets the text of a task dialog.
    /// </summary>
    internal static partial class InstanceHolder1272
    {
        public static void Invoke(ref DevComponents.DotNetBar.TaskDialogInfo info, string text) { (info ?? (info = new DevComponents.DotNetBar.TaskDialogInfo())).Text = text; }
    }
}
