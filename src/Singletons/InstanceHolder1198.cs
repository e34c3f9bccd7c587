namespace Singletons
{
    /// <summary>
    /// Sets the folder a file dialog opens in.
    /// </summary>
    internal static partial class InstanceHolder1198
    {
        public static void Invoke(System.Windows.Forms.FileDialog dialog, string folder) { dialog.InitialDirectory = folder; }
    }
}
