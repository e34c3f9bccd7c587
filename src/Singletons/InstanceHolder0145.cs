namespace Singletons
{
    /// <summary>
    /// Sets the file name a file dialog starts with.
    /// </summary>
    internal static partial class InstanceHolder0145
    {
        public static void Invoke(System.Windows.Forms.FileDialog dialog, string fileName) { dialog.FileName = fileName; }
    }
}
