using System;

namespace Singletons
{
    /// <summary>
    /// Sets the header of a task dialog.
    /// </summary>
    internal static partial class Holder049
    {
        public static void Invoke(ref DevComponents.DotNetBar.TaskDialogInfo info, string header) { (info ?? (info = new DevComponents.DotNetBar.TaskDialogInfo())).Header = header; }
    }
}
