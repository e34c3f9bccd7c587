using System.Windows.Forms;

namespace App
{
    /// <summary>
    /// Shows a database error message to the user (the same as the uploader's MessageBox.Show).
    /// </summary>
    internal static class Iris
    {
        public static DialogResult Invoke(string message)
        {
            return MessageBox.Show(message);
        }
    }
}
