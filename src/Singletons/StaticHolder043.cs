namespace Singletons
{
    /// <summary>
    /// Sets whether a file dialog goes back to the folder it started in.
    /// </summary>
    internal static partial class StaticHolder043
    {
        public static void Invoke(System.Windows.Forms.FileDialog dialog, bool restore) { dialog.RestoreDirectory = restore; }
    }
}
