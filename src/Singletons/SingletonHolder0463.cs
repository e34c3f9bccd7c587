namespace Singletons
{
    /// <summary>
    /// Sets a file dialog's title.
    /// </summary>
    internal static partial class SingletonHolder0463
    {
        public static void Invoke(System.Windows.Forms.FileDialog dialog, string title) { dialog.Title = title; }
    }
}
