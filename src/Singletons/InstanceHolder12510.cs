namespace Singletons
{
    /// <summary>
    /// Sets the file types a file dialog offers.
    /// </summary>
    internal static partial class InstanceHolder12510
    {
        public static void Invoke(System.Windows.Forms.FileDialog dialog, string filter) { dialog.Filter = filter; }
    }
}
