namespace Singletons
{
    // Helper call: asks the user through a message box.
    internal static partial class DefaultHolder26
    {
        public static System.Windows.Forms.DialogResult Call(string text, string caption, System.Windows.Forms.MessageBoxButtons buttons, System.Windows.Forms.MessageBoxIcon icon, System.Windows.Forms.MessageBoxDefaultButton defaultButton) => System.Windows.Forms.MessageBox.Show(text, caption, buttons, icon, defaultButton);
    }
}
