namespace Singletons
{
    /// <summary>
    /// Sets which of a file dialog's file types is chosen first.
    /// </summary>
    internal static partial class Holder080
    {
        public static void Invoke(System.Windows.Forms.FileDialog dialog, int index) { dialog.FilterIndex = index; }
    }
}
