namespace Singletons
{
    /// <summary>
    /// Sets a task dialog's footer picture.
    /// </summary>
    internal static partial class SingletonHolder1325
    {
        public static void Invoke(ref DevComponents.DotNetBar.TaskDialogInfo info, System.Drawing.Image image) { (info ?? (info = new DevComponents.DotNetBar.TaskDialogInfo())).FooterImage = image; }
    }
}
