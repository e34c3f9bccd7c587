namespace Singletons
{
    /// <summary>
    /// The file a file dialog chose.
    /// </summary>
    internal static partial class KeyHolder
    {
        public static string Invoke(System.Windows.Forms.FileDialog dialog) { return dialog.FileName; }
    }
}
