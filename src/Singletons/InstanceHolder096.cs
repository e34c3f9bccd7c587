namespace Singletons
{
    /// <summary>
    /// Shows a file dialog.
    /// </summary>
    internal static partial class InstanceHolder096
    {
        public static System.Windows.Forms.DialogResult Invoke(System.Windows.Forms.CommonDialog dialog) { return dialog.ShowDialog(); }
    }
}
