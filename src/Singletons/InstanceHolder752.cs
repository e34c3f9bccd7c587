using System.Windows.Forms;

namespace Singletons
{
    /// <summary>
    /// Shows a message to the user.
    /// </summary>
    internal static class InstanceHolder752
    {
        public static DialogResult Invoke(string message)
        {
            return MessageBox.Show(message);
        }

        public static DialogResult Show(string message)
        {
            return MessageBox.Show(message);
        }
    }
}
