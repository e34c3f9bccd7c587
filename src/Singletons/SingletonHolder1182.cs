using System;

namespace Singletons
{
    /// <summary>
    /// Sets the background colour of a task dialog.
    /// </summary>
    internal static partial class SingletonHolder1182
    {
        public static void Invoke(ref DevComponents.DotNetBar.TaskDialogInfo info, DevComponents.DotNetBar.eTaskDialogBackgroundColor color) { (info ?? (info = new DevComponents.DotNetBar.TaskDialogInfo())).DialogColor = color; }
    }
}
