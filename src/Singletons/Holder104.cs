namespace Singletons
{
    // Helper call: shows a dialog.
    internal static partial class Holder104
    {
        public static System.Windows.Forms.DialogResult Invoke(System.Windows.Forms.Form dialog) => dialog.ShowDialog();
    }
}
