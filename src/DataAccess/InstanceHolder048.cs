namespace DataAccess
{
    // Helper call: asks a question in a message box (MessageBox.Show).
    internal static class InstanceHolder048
    {
        public static System.Windows.Forms.DialogResult Call(string text, string caption, System.Windows.Forms.MessageBoxButtons buttons)
            => System.Windows.Forms.MessageBox.Show(text, caption, buttons);
    }
}
